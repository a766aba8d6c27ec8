/*
 * xUnit tests for whole payment records on BASV0240 and BASV0242 and for the supplier master
 * BASV1030: register, reopen, change, delete, clear and close. Each test drives the form through
 * Screen and answers prompts by message ID through answers. It then checks both the prompts
 * recorded in asked and the rows read back from t_syukin, t_syukin_kbn and t_syukin_keshi.
 * Payments are created either through the screen or directly with the save_syukin database
 * function, and are removed again with delete_syukin so the shared test database keeps its
 * starting data.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using torrelio;
using Xunit;

namespace tests
{
    /// <summary>
    /// 支払の登録・呼出・修正・削除、クリアと終了、仕入先マスタ BASV1030
    /// </summary>
    public class RecordTest
    {
        /// <summary>
        /// Returns the highest payment number; comparing it before and after a test shows whether
        /// any payment was saved.
        /// </summary>
        private static string maxNo()
        {
            return Screen.scalar("select max(syukin_no) from t_syukin");
        }

        /// <summary>
        /// Makes the field active before sending Enter, so the key goes to that field.
        /// </summary>
        private static void pressEnterIn(Screen s, string field)
        {
            s.form.ActiveControl = s.control<Control>(field);
            s.key(Keys.Enter);
        }

        [Fact]
        public void registerNewPaymentOnBasv0240()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("sir_cd", "1002");
                s.type("syukin_kbn", "02");
                s.type("syukin_gaku", "12345");
                s.type("biko", "新しい支払");
                s.press("btnF10");
                // A successful save asks COMMON_01 and then COMMON_02, with no other prompt.
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
                string no = maxNo();
                // The new number appears in both syukin_no and last_den_no, and the form switches
                // to 修正 mode.
                Assert.Equal(no, s.field("syukin_no"));
                Assert.Equal(no, s.field("last_den_no"));
                Assert.Equal("修正", s.field("mode_disp"));
                Assert.Equal("12345", Screen.scalar("select total_gaku from t_syukin where syukin_no = @no::integer", "no", no));
                // The stored tan_cd is 001, although the test never types it.
                Assert.Equal("001", Screen.scalar("select tan_cd from t_syukin where syukin_no = @no::integer", "no", no));
                Screen.sql("select delete_syukin(@no::integer)", "no", no);
            }
        }

        [Fact]
        public void functionKeyCommitsWhatIsBeingTyped()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("sir_cd", "1002");
                // typeWithoutLeaving leaves the value uncommitted in the box, so F10 itself must
                // commit it; the saved total_gaku of 1000 shows that it did.
                s.typeWithoutLeaving("syukin_gaku", "1000");
                s.key(Keys.F10);
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
                string no = s.field("syukin_no");
                Assert.Equal("1000", Screen.scalar("select total_gaku from t_syukin where syukin_no = @no::integer", "no", no));
                Screen.sql("select delete_syukin(@no::integer)", "no", no);
            }
            using (Screen s = new Screen().open(new BASV0242()))
            {
                s.answers["COMMON_04"] = DialogResult.No;
                // The same holds for a grid cell still in edit: F12 must commit 7000 before asking
                // COMMON_04, and No keeps the form with total_gaku 7000.
                s.editWithoutLeaving("grdList_kbn", 0, "syukin_gaku", "7000");
                s.key(Keys.F12);
                Assert.Equal(new[] { "COMMON_04" }, s.asked);
                Assert.Equal("7000", s.field("total_gaku"));
            }
        }

        [Fact]
        public void saveChecksOnBasv0240StopTheSave()
        {
            string before = maxNo();
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("sir_cd", "1001");
                s.press("btnF10");
                // Supplier 1001 without a sir_no stops the save with BASV0240_03, and focus moves
                // to sir_no.
                Assert.Equal(new[] { "BASV0240_03" }, s.asked);
                Assert.Equal("sir_no", s.form.ActiveControl.Name);
            }
            using (Screen s = new Screen().with("kk-lock", "1").open(new BASV0240()))
            {
                s.answers["BASV0240_02"] = DialogResult.No;
                s.type("sir_cd", "1002");
                // With kk-lock set, the syukin_ymd typed here triggers BASV0240_02, while the
                // later one asks only COMMON_01.
                s.type("syukin_ymd", "261130");
                s.press("btnF10");
                Assert.Equal(new[] { "BASV0240_02" }, s.asked);
                s.asked.Clear();
                s.answers["COMMON_01"] = DialogResult.No;
                s.type("syukin_ymd", "2026/12/01");
                s.press("btnF10");
                Assert.Equal(new[] { "COMMON_01" }, s.asked);
            }
            // Every save above was refused, so the highest payment number is unchanged.
            Assert.Equal(before, maxNo());
        }

        [Fact]
        public void openPaymentOnBothScreens()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                // btnUpdate switches to update mode, so syukin_no can be typed and then loaded
                // with Enter or btnF01.
                s.press("btnUpdate");
                s.type("syukin_no", "1");
                pressEnterIn(s, "syukin_no");
                Assert.Equal("1001", s.field("sir_cd"));
                Assert.Equal("東京資材株式会社", s.field("sir_nm"));
                Assert.Equal("100001", s.field("sir_no"));
                Assert.Equal("110000", s.field("seikyu_gaku"));
                Assert.Equal("50,000", s.control<BaseTextBox>("syukin_gaku").Text);
                Assert.Equal("振込", s.field("syukin_kbn_nm"));
                Assert.Equal("三菱銀行", s.field("furikikan_nm"));
                Assert.Equal("2026/11/28", s.field("syukin_ymd"));
                Assert.False(s.control<Control>("sir_cd").Enabled);

                s.type("biko", "メモ");
                s.answers["COMMON_04"] = DialogResult.No;
                // Loading another number after an edit asks COMMON_04. No keeps the edited biko;
                // Yes goes on, and number 999 then raises COMMON_05.
                s.type("syukin_no", "999");
                s.press("btnF01");
                Assert.Equal("メモ", s.field("biko"));
                s.answers["COMMON_04"] = DialogResult.Yes;
                s.press("btnF01");
                Assert.Equal(new[] { "COMMON_04", "COMMON_04", "COMMON_05" }, s.asked);
            }
            // Passing a syukin_no in the Hashtable loads that payment directly, in 修正 mode.
            using (Screen s = new Screen().open(new BASV0242(), new Hashtable { { "syukin_no", "2" } }))
            {
                Assert.Equal("修正", s.field("mode_disp"));
                Assert.Equal("40000", s.field("total_gaku"));
                Assert.Equal("関東工業株式会社", s.field("sir_nm"));
                Assert.True(s.control<Control>("btnF10").Enabled);
            }
        }

        [Fact]
        public void billedPaymentIsLockedUnlessConfirmed()
        {
            using (Screen s = new Screen().with("kk-lock", "1").open(new BASV0240()))
            {
                // With kk-lock on, loading payment 1 asks BASV0240_01. No leaves syukin_gaku
                // read-only and btnF10 disabled; Yes unlocks both.
                s.answers["BASV0240_01"] = DialogResult.No;
                s.press("btnUpdate");
                s.type("syukin_no", "1");
                s.press("btnF01");
                Assert.Equal(new[] { "BASV0240_01" }, s.asked);
                Assert.True(s.control<TextBox>("syukin_gaku").ReadOnly);
                Assert.False(s.control<Control>("btnF10").Enabled);

                s.answers["BASV0240_01"] = DialogResult.Yes;
                s.press("btnF01");
                Assert.False(s.control<TextBox>("syukin_gaku").ReadOnly);
                Assert.True(s.control<Control>("btnF10").Enabled);
            }
            // The same question is asked while BASV0242 opens with a syukin_no, so open is called
            // only after answers has been set.
            using (Screen s = new Screen().with("kk-lock", "1"))
            {
                s.answers["BASV0240_01"] = DialogResult.No;
                s.open(new BASV0242(), new Hashtable { { "syukin_no", "1" } });
                Assert.Equal(new[] { "BASV0240_01" }, s.asked);
                Assert.False(s.control<Control>("btnF10").Enabled);
            }
        }

        /// <summary>
        /// Creates a payment directly in the database: one kind 02 line of 33000 clearing 33000 of
        /// slip 100004. Returns the new syukin_no.
        /// </summary>
        private static string createPayment()
        {
            return Screen.scalar("select save_syukin(@data::jsonb)", "data",
                "{\"fields\":{\"sir_cd\":\"1002\",\"syukin_gaku\":\"33000\",\"total_gaku\":\"33000\"},"
                + "\"grids\":{\"grdList_kbn\":[{\"syukin_kbn\":\"02\",\"syukin_gaku\":\"33000\"}],"
                + "\"grdList_keshi\":[{\"select_flg\":\"1\",\"sir_no\":\"100004\",\"keshi_gaku\":\"33000\"}]}}");
        }

        [Fact]
        public void changeAndSaveOnBothScreens()
        {
            // Each run works on its own new payment rather than on the shared ones.
            string no = createPayment();
            using (Screen s = new Screen().open(new BASV0240(), new Hashtable { { "syukin_no", no } }))
            {
                s.type("biko", "変更しました");
                s.type("tesuryo", "440");
                // Typing 2 into syukin_no before F10 must not redirect the save: the reopened
                // payment below shows the changes landed on the one that was opened.
                s.type("syukin_no", "2");
                s.press("btnF10");
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
            }
            using (Screen s = new Screen().open(new BASV0240(), new Hashtable { { "syukin_no", no } }))
            {
                Assert.Equal("変更しました", s.field("biko"));
                // total_gaku is recomputed with the fee: 33000 + 440 = 33440.
                Assert.Equal("33440", s.field("total_gaku"));
            }
            using (Screen s = new Screen().open(new BASV0242(), new Hashtable { { "syukin_no", no } }))
            {
                // On BASV0242, the single 33000 line is split across rows 0 and 1.
                s.edit("grdList_kbn", 0, "syukin_gaku", "10000");
                s.edit("grdList_kbn", 1, "syukin_gaku", "23000");
                s.type("biko", "分割");
                s.press("btnF10");
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
                Assert.Equal("10000", s.cell("grdList_kbn", 0, "syukin_gaku"));
            }
            // Splitting replaces the kind lines, leaves none flagged with old_flg 1, and keeps the
            // keshi line untouched.
            Assert.Equal("01:10000,02:23000", Screen.scalar("select string_agg(syukin_kbn || ':' || syukin_gaku, ',' order by syukin_kbn)"
                + " from t_syukin_kbn where syukin_no = @no::integer", "no", no));
            Assert.Equal("0", Screen.scalar("select count(*) from t_syukin_kbn where old_flg = '1'"));
            Assert.Equal("100004:33000", Screen.scalar("select sir_no || ':' || keshi_gaku from t_syukin_keshi where syukin_no = @no::integer", "no", no));
            using (Screen s = new Screen().open(new BASV0242(), new Hashtable { { "syukin_no", no } }))
            {
                Assert.Equal("分割", s.field("biko"));
                Assert.Equal("23000", s.cell("grdList_kbn", 1, "syukin_gaku"));
            }
            Screen.sql("select delete_syukin(@no::integer)", "no", no);
        }

        [Fact]
        public void savingOnBasv0240KeepsTheFieldsItDoesNotHave()
        {
            // Creates a payment with fields that BASV0240 does not have. Saving on BASV0240 must
            // keep input_ymd, eig_cd and tegata_no, while the emptied biko is stored as null.
            string no = Screen.scalar("select save_syukin(@data::jsonb)", "data",
                "{\"fields\":{\"sir_cd\":\"1002\",\"input_ymd\":\"2026/12/01\",\"eig_cd\":\"01\",\"tegata_no\":\"T-1\",\"biko\":\"メモ\"}}");
            using (Screen s = new Screen().open(new BASV0240(), new Hashtable { { "syukin_no", no } }))
            {
                s.type("syukin_kbn", "02");
                s.type("syukin_gaku", "40000");
                s.type("biko", "");
                s.press("btnF10");
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
            }
            Assert.Equal("2026-12-01/01/T-1/02/40000/-", Screen.scalar("select input_ymd || '/' || eig_cd || '/' || tegata_no || '/' || syukin_kbn"
                + " || '/' || total_gaku || '/' || coalesce(biko, '-') from t_syukin where syukin_no = @no::integer", "no", no));
            Screen.sql("select delete_syukin(@no::integer)", "no", no);
        }

        [Fact]
        public void deletePaymentOnBothScreens()
        {
            string no = createPayment();
            using (Screen s = new Screen().open(new BASV0242(), new Hashtable { { "syukin_no", no } }))
            {
                Assert.True(s.cell("grdList_keshi", 1, "select_flg") == "1");
                // btnSF10 asks COMMON_03 then COMMON_07 and deletes the payment with its keshi
                // lines, returning the form to 新規.
                s.press("btnSF10");
                Assert.Equal(new[] { "COMMON_03", "COMMON_07" }, s.asked);
                Assert.Equal("新規", s.field("mode_disp"));
            }
            Assert.Equal("0", Screen.scalar("select count(*) from t_syukin_keshi where syukin_no = @no::integer", "no", no));
            Assert.Null(Screen.scalar("select syukin_no from t_syukin where syukin_no = @no::integer", "no", no));

            // This payment has only a supplier. No to COMMON_03 keeps it, and the later delete
            // still removes it even though syukin_no was retyped to 2.
            no = Screen.scalar("select save_syukin('{\"fields\":{\"sir_cd\":\"1002\"}}')");
            using (Screen s = new Screen().open(new BASV0240(), new Hashtable { { "syukin_no", no } }))
            {
                s.answers["COMMON_03"] = DialogResult.No;
                s.press("btnSF10");
                Assert.NotNull(Screen.scalar("select syukin_no from t_syukin where syukin_no = @no::integer", "no", no));
                s.answers["COMMON_03"] = DialogResult.Yes;
                s.type("syukin_no", "2");
                s.press("btnSF10");
                Assert.Null(Screen.scalar("select syukin_no from t_syukin where syukin_no = @no::integer", "no", no));
            }
            using (Screen s = new Screen().open(new BASV0242(), new Hashtable { { "syukin_no", "3" } }))
            {
                // Payment 3 raises HMSVCOMN_22 on open and cannot be deleted, though saving stays
                // enabled.
                Assert.Equal(new[] { "HMSVCOMN_22" }, s.asked);
                Assert.False(s.control<Control>("btnSF10").Enabled);
                Assert.True(s.control<Control>("btnF10").Enabled);
            }
        }

        [Fact]
        public void basv0242ChecksAskBeforeSaving()
        {
            string before = maxNo();
            using (Screen s = new Screen().with("kk-lock", "1").open(new BASV0242()))
            {
                // The syukin_ymd typed here under kk-lock triggers BASV0240_02 on BASV0242 too.
                s.answers["BASV0240_02"] = DialogResult.No;
                s.type("sir_cd", "1002");
                s.type("syukin_ymd", "2026/11/15");
                s.press("btnF10");
                Assert.Equal(new[] { "BASV0240_02" }, s.asked);
            }
            using (Screen s = new Screen().with("msir-eig", "1").open(new BASV0242()))
            {
                // With msir-eig on, saving supplier 1003 without eig_cd asks BASV0242_02. After
                // eig_cd 02 is typed, only COMMON_01 remains, and it is answered No, so nothing is
                // saved.
                s.answers["BASV0242_02"] = DialogResult.No;
                s.type("sir_cd", "1003");
                s.press("btnF10");
                Assert.Equal(new[] { "BASV0242_02" }, s.asked);
                s.asked.Clear();
                s.answers["COMMON_01"] = DialogResult.No;
                s.type("eig_cd", "02");
                s.press("btnF10");
                Assert.Equal(new[] { "COMMON_01" }, s.asked);
            }
            Assert.Equal(before, maxNo());
        }

        [Fact]
        public void clearAndCloseAskWhenThereAreEdits()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                // An untouched form clears without asking.
                s.press("btnF03");
                Assert.Empty(s.asked);
                s.type("biko", "メモ");
                s.answers["COMMON_04"] = DialogResult.No;
                s.press("btnF03");
                Assert.Equal("メモ", s.field("biko"));
                // With edits pending, No to COMMON_04 keeps both the values and the open form.
                s.press("btnF12");
                Assert.True(s.form.Visible);
                Assert.Equal(new[] { "COMMON_04", "COMMON_04" }, s.asked);
                s.answers["COMMON_04"] = DialogResult.Yes;
                s.press("btnF03");
                Assert.Equal("", s.field("biko"));
                Assert.Equal("新規", s.field("mode_disp"));
                s.asked.Clear();
                // After a confirmed clear nothing is pending, so F12 closes without asking.
                s.press("btnF12");
                Assert.Empty(s.asked);
                Assert.False(s.form.Visible);
            }
        }

        [Fact]
        public void supplierDetailsOpenFromBasv0242()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                // With sir_cd empty, the link asks nothing.
                s.press("btnSirLink");
                Assert.Empty(s.asked);
                s.type("sir_cd", "1004");
                string loaded = null;
                // The callback records the name BASV1030 loaded, saves a new name and closes; the
                // save prompts end up in s.asked.
                Screen.whenShown<BASV1030>(f =>
                {
                    loaded = f.logic.getFieldString("sir_nm");
                    ((BaseTextBox)f.getControl("sir_nm")).commitValue("浪速商事（新）");
                    ((Button)f.getControl("btnF10")).PerformClick();
                    ((Button)f.getControl("btnF12")).PerformClick();
                });
                s.press("btnSirLink");
                Assert.Equal("浪速商事株式会社", loaded);
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
                // Retyping sir_cd rereads the name, which is now the one saved in BASV1030.
                s.type("sir_cd", "");
                s.type("sir_cd", "1004");
                Assert.Equal("浪速商事（新）", s.field("sir_nm"));
            }
            // Restores the master name for the other tests.
            Screen.sql("update m_sir set sir_nm = '浪速商事株式会社' where sir_cd = '1004'");
        }
    }
}
