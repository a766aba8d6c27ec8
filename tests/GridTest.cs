/*
 * xUnit tests for the BASV0242 grids. grdList_kbn holds amounts per kind, grdList_keshi lists the
 * supplier's open slips to be cleared, and grdList_den lists the other payments on a slip. Each
 * test opens the form through Screen, optionally with with(...) values, edits cells or presses
 * buttons, and checks field totals and cells; for saves it also reads the database rows back with
 * Screen.scalar. Tests that save delete their payment again with delete_syukin, so later tests see
 * the same data.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using torrelio;
using Xunit;

namespace tests
{
    /// <summary>
    /// BASV0242 のグリッド：区分別の金額、仕入先の未払伝票と消込、自動チェック、伝票モード、明細の登録
    /// </summary>
    public class GridTest
    {
        [Fact]
        public void amountsByKindAddUp()
        {
            // With syu-futan on, a ticked futan_flg moves row 4's amount out of sashihiki into
            // futan_gaku: total 30660, futan 660, sashihiki 30000.
            using (Screen s = new Screen().with("syu-futan", "1").open(new BASV0242()))
            {
                s.edit("grdList_kbn", 1, "syukin_gaku", "30000");
                s.edit("grdList_kbn", 4, "syukin_gaku", "660");
                Assert.Equal("30,660", s.control<BaseTextBox>("total_gaku").Text);
                s.edit("grdList_kbn", 4, "futan_flg", true);
                Assert.Equal("660", s.field("futan_gaku"));
                Assert.Equal("30000", s.field("sashihiki"));
                s.edit("grdList_kbn", 4, "futan_flg", false);
                Assert.Equal("0", s.field("futan_gaku"));

                BaseGrid kbn = s.grid("grdList_kbn");
                kbn.CurrentCell = kbn.Rows[0].Cells["syukin_gaku"];
                // By default, moveNextCell steps from syukin_gaku to futan_flg.
                kbn.moveNextCell();
                Assert.Equal("futan_flg", kbn.Columns[kbn.CurrentCell.ColumnIndex].Name);
            }
            // Here with is given a third argument, and the order becomes syukin_gaku then biko.
            // Moving past biko wraps to syukin_gaku on the next row.
            using (Screen s = new Screen().with("v0242-fkbn", "syukin_gaku,biko", "90").open(new BASV0242()))
            {
                BaseGrid kbn = s.grid("grdList_kbn");
                kbn.CurrentCell = kbn.Rows[0].Cells["syukin_gaku"];
                kbn.moveNextCell();
                Assert.Equal("biko", kbn.Columns[kbn.CurrentCell.ColumnIndex].Name);
                kbn.moveNextCell();
                Assert.Equal("syukin_gaku", kbn.Columns[kbn.CurrentCell.ColumnIndex].Name);
                Assert.Equal(1, kbn.CurrentCell.RowIndex);
            }
        }

        [Fact]
        public void supplierListsItsOpenSlips()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                s.type("sir_cd", "1002");
                // Supplier 1002 has two open slips, and keshi_zan is their total of 81000. One
                // work row per slip is written to w_syukin_keshi under login_id 001.
                Assert.Equal(2, s.grid("grdList_keshi").Rows.Count);
                Assert.Equal("100003", s.cell("grdList_keshi", 0, "sir_no"));
                Assert.Equal("40000", s.cell("grdList_keshi", 0, "syukin_gaku"));
                Assert.Equal("2", s.field("lbl_listCount"));
                Assert.Equal("81000", s.field("keshi_zan"));
                Assert.Equal("2", Screen.scalar("select count(*) from w_syukin_keshi where login_id = '001'"));

                // With select_miseikyu set to 1, sir_cd is cleared and retyped so the list is read
                // again. A third slip, 100005, appears and keshi_zan rises to 103000.
                s.logic.setFieldString("select_miseikyu", "1");
                s.type("sir_cd", "");
                s.type("sir_cd", "1002");
                Assert.Equal(3, s.grid("grdList_keshi").Rows.Count);
                Assert.Equal("100005", s.cell("grdList_keshi", 2, "sir_no"));
                Assert.Equal("103000", s.field("keshi_zan"));
            }
        }

        [Fact]
        public void tickingARowMatchesItsOutstandingAmount()
        {
            using (Screen s = new Screen().with("kzan-v0242", "1").open(new BASV0242()))
            {
                s.type("sir_cd", "1002");
                s.edit("grdList_kbn", 1, "syukin_gaku", "50000");
                Assert.Equal("50000", s.field("sashihiki"));
                // Ticking a row clears as much of its outstanding amount as sashihiki allows. Row
                // 0 takes all 48000, leaving 2000; row 1 then takes only 2000 and keeps 33000 -
                // 2000 = 31000 outstanding.
                s.edit("grdList_keshi", 0, "select_flg", true);
                Assert.Equal("48000", s.cell("grdList_keshi", 0, "keshi_gaku"));
                Assert.Equal("0", s.cell("grdList_keshi", 0, "kon_keshi_zan"));
                Assert.Equal("2000", s.field("sashihiki"));
                s.edit("grdList_keshi", 1, "select_flg", true);
                Assert.Equal("2000", s.cell("grdList_keshi", 1, "keshi_gaku"));
                Assert.Equal("31000", s.cell("grdList_keshi", 1, "kon_keshi_zan"));
                Assert.Equal("50000", s.field("keshi_gaku"));
                Assert.Equal("0", s.field("sashihiki"));
                Assert.Equal("31000", s.field("kon_keshi_zan"));
                // Unticking empties keshi_gaku and returns its 48000 to sashihiki. A keshi_gaku
                // typed afterwards is deducted as is: 48000 - 1000 = 47000.
                s.edit("grdList_keshi", 0, "select_flg", false);
                Assert.Equal("", s.cell("grdList_keshi", 0, "keshi_gaku"));
                Assert.Equal("48000", s.field("sashihiki"));
                s.edit("grdList_keshi", 0, "keshi_gaku", "1000");
                Assert.Equal("47000", s.field("sashihiki"));
            }
        }

        [Fact]
        public void autoCheckTicksOnlyAnExactTotal()
        {
            using (Screen s = new Screen().with("syu-futan", "1").open(new BASV0242()))
            {
                s.type("sir_cd", "1002");
                s.edit("grdList_kbn", 1, "syukin_gaku", "50000");
                // The button ticks nothing while 50000 differs from the open total of 81000.
                s.press("btnSelect");
                Assert.Equal("", s.cell("grdList_keshi", 0, "select_flg"));
                Assert.Equal("", s.cell("grdList_keshi", 1, "select_flg"));
                s.edit("grdList_kbn", 1, "syukin_gaku", "81000");
                s.edit("grdList_kbn", 4, "syukin_gaku", "500");
                s.edit("grdList_kbn", 4, "futan_flg", true);
                // With 81000 + 500 entered and the 500 ticked as futan, sashihiki is exactly
                // 81000, so both rows are cleared in full.
                s.press("btnSelect");
                Assert.Equal("48000", s.cell("grdList_keshi", 0, "keshi_gaku"));
                Assert.Equal("33000", s.cell("grdList_keshi", 1, "keshi_gaku"));
                Assert.Equal("0", s.field("sashihiki"));
                // Pressing again leaves the rows ticked, unlike the kesh-v0242 case below, where a
                // second press clears them.
                s.press("btnSelect");
                Assert.Equal("48000", s.cell("grdList_keshi", 0, "keshi_gaku"));
                Assert.Equal("33000", s.cell("grdList_keshi", 1, "keshi_gaku"));
                Assert.Equal("0", s.field("sashihiki"));
            }
        }

        [Fact]
        public void emptiedAmountCountsAsEmpty()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                s.type("sir_cd", "1002");
                s.edit("grdList_kbn", 0, "syukin_gaku", "30000");
                s.edit("grdList_kbn", 0, "futan_flg", true);
                s.edit("grdList_kbn", 1, "syukin_gaku", "500");
                // Emptying row 0's amount must also drop its futan_flg share: total 500, futan 0,
                // and only the kind 02 line is saved.
                s.edit("grdList_kbn", 0, "syukin_gaku", "");
                Assert.Equal("500", s.field("total_gaku"));
                Assert.Equal("0", s.field("futan_gaku"));
                s.press("btnF10");
                string no = s.field("syukin_no");
                Assert.Equal("02:500", Screen.scalar("select string_agg(syukin_kbn || ':' || syukin_gaku, ',') from t_syukin_kbn"
                    + " where syukin_no = @no::integer", "no", no));
                // Removes the saved payment so the shared test data stays as it was.
                Screen.sql("select delete_syukin(@no::integer)", "no", no);
            }
        }

        [Fact]
        public void rowsAreReplacedWhileACellIsInEdit()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                // F2 then Escape opens and abandons a cell edit before the payment is loaded, and
                // the loaded total must still be 50000.
                s.cellKey("grdList_kbn", 0, "syukin_gaku", Keys.F2);
                s.cellKey("grdList_kbn", 0, "syukin_gaku", Keys.Escape);
                s.press("btnUpdate");
                s.type("syukin_no", "1");
                s.key(Keys.F1);
                Assert.Equal("50000", s.field("total_gaku"));

                s.press("btnCreate");
                s.type("sir_cd", "1002");
                Assert.Equal("2", s.field("lbl_listCount"));
                s.cellKey("grdList_kbn", 0, "syukin_gaku", Keys.F2);
                // F3 pressed while a cell is in edit must still rebuild grdList_kbn with its 5
                // rows, end the edit and empty the slip list.
                s.key(Keys.F3);
                Assert.Equal(5, s.grid("grdList_kbn").Rows.Count);
                Assert.Null(s.grid("grdList_kbn").EditingControl);
                Assert.Equal("0", s.field("lbl_listCount"));
            }
        }

        [Fact]
        public void autoCheckInOrderStopsWhenTheMoneyRunsOut()
        {
            // With kesh-v0242 set, rows are ticked in order until the money runs out: 48000, then
            // the remaining 2000. A second press unticks them all.
            using (Screen s = new Screen().with("kesh-v0242", "1").open(new BASV0242()))
            {
                s.type("sir_cd", "1002");
                s.edit("grdList_kbn", 1, "syukin_gaku", "50000");
                s.press("btnSelect");
                Assert.Equal("48000", s.cell("grdList_keshi", 0, "keshi_gaku"));
                Assert.Equal("2000", s.cell("grdList_keshi", 1, "keshi_gaku"));
                Assert.Equal("0", s.field("sashihiki"));
                s.press("btnSelect");
                Assert.Equal("", s.cell("grdList_keshi", 0, "select_flg"));
                Assert.Equal("", s.cell("grdList_keshi", 1, "keshi_gaku"));
                Assert.Equal("50000", s.field("sashihiki"));

                // With exactly 48000, row 0 is ticked alone and row 1 stays unticked.
                s.edit("grdList_kbn", 1, "syukin_gaku", "48000");
                s.press("btnSelect");
                Assert.Equal("1", s.cell("grdList_keshi", 0, "select_flg"));
                Assert.Equal("", s.cell("grdList_keshi", 1, "select_flg"));
            }
        }

        /// <summary>
        /// OnCellDoubleClick is protected on DataGridView, so it is invoked by reflection on the
        /// row's first cell. DoEvents then runs anything the handler posted to the message queue.
        /// </summary>
        private static void doubleClick(BaseGrid grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
            Application.DoEvents();
        }

        [Fact]
        public void slipModeShowsTheSlipAndItsOtherPayments()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                s.type("sir_no", "100001");
                // Slip mode shows pnl_tsudo instead of pnl_kake and locks sir_cd. The slip's
                // outstanding amount, 110000 - 50000 = 60000, is the starting kaikakekin.
                Assert.True(s.logic.getFieldVisible("pnl_tsudo"));
                Assert.False(s.logic.getFieldVisible("pnl_kake"));
                Assert.False(s.control<Control>("sir_cd").Enabled);
                Assert.Equal("1001", s.field("sir_cd"));
                Assert.Equal("110000", s.field("sir_gaku"));
                Assert.Equal("50000", s.field("keshi_gaku_tsudo"));
                Assert.Equal("60000", s.field("seikyu_zan_tsudo"));
                Assert.Equal("60000", s.field("kaikakekin"));
                // A payment up to the outstanding amount lowers kaikakekin (60000 - 40000 =
                // 20000); any excess goes to maebaraikin (70000 - 60000 = 10000).
                s.edit("grdList_kbn", 1, "syukin_gaku", "40000");
                Assert.Equal("20000", s.field("kaikakekin"));
                Assert.Equal("0", s.field("maebaraikin"));
                s.edit("grdList_kbn", 1, "syukin_gaku", "70000");
                Assert.Equal("0", s.field("kaikakekin"));
                Assert.Equal("10000", s.field("maebaraikin"));

                BaseGrid den = s.grid("grdList_den");
                Assert.Equal(1, den.Rows.Count);
                Assert.Equal("1", s.cell("grdList_den", 0, "syukin_no"));
                // Double-clicking a payment row asks COMMON_04 first. No keeps the new entry; Yes
                // opens payment 1 and empties grdList_den.
                s.answers["COMMON_04"] = DialogResult.No;
                doubleClick(den, 0);
                Assert.Equal(new[] { "COMMON_04" }, s.asked);
                Assert.Equal("新規", s.field("mode_disp"));
                s.answers["COMMON_04"] = DialogResult.Yes;
                doubleClick(den, 0);
                Assert.Equal("修正", s.field("mode_disp"));
                Assert.Equal("1", s.field("syukin_no"));
                Assert.Equal("0", Convert.ToString(den.Rows.Count));
            }
        }

        [Fact]
        public void paymentIsSavedAndReopenedWithItsLines()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                s.type("sir_cd", "1002");
                s.edit("grdList_kbn", 1, "syukin_gaku", "50000");
                // Saving an amount with no ticked slip asks BASV0242_01, and answering No stops
                // the save.
                s.answers["BASV0242_01"] = DialogResult.No;
                s.press("btnF10");
                Assert.Equal(new[] { "BASV0242_01" }, s.asked);
                s.asked.Clear();
                s.edit("grdList_keshi", 0, "select_flg", true);
                s.edit("grdList_keshi", 1, "keshi_gaku", "2000");
                s.press("btnF10");
                // A full save asks COMMON_01 then COMMON_02 and stores one keshi line per ticked
                // row.
                Assert.Equal(new[] { "COMMON_01", "COMMON_02" }, s.asked);
                string no = s.field("syukin_no");
                Assert.Equal("100003:48000,100004:2000", Screen.scalar(
                    "select string_agg(sir_no || ':' || keshi_gaku, ',' order by sir_no) from t_syukin_keshi where syukin_no = @no::integer", "no", no));
                // Reopening by syukin_no must restore the kind amounts, ticks and keshi amounts
                // exactly.
                using (Screen r = new Screen().open(new BASV0242(), new Hashtable { { "syukin_no", no } }))
                {
                    Assert.Equal("50000", r.cell("grdList_kbn", 1, "syukin_gaku"));
                    Assert.Equal("1", r.cell("grdList_keshi", 0, "select_flg"));
                    Assert.Equal("48000", r.cell("grdList_keshi", 0, "keshi_gaku"));
                    Assert.Equal("2000", r.cell("grdList_keshi", 1, "keshi_gaku"));
                    Assert.Equal("0", r.field("sashihiki"));
                    // Switching the reopened payment to slip 100004 and saving removes all of its
                    // t_syukin_keshi lines.
                    r.type("sir_no", "100004");
                    r.press("btnF10");
                    Assert.Equal("0", Screen.scalar("select count(*) from t_syukin_keshi where syukin_no = @no::integer", "no", no));
                }
                Screen.sql("select delete_syukin(@no::integer)", "no", no);
            }
        }
    }
}
