/*
 * xUnit tests that drive BASV0240 and BASV0242 through the Screen helper by typing into fields,
 * pressing buttons and answering dialogs, then check the values the form events fill in. Look-up
 * dialogs are handled by registering a Screen.whenShown callback before the press that opens them,
 * so the callback picks a row or cancels when that form appears. The last test calls
 * checkFormEvent and RegistMainteLogic.evaluate directly to check single steps and the expression
 * arithmetic.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using torrelio;
using Xunit;

namespace tests
{
    /// <summary>
    /// 項目のフォームイベント（仕入先、仕入No.、合計）と、検索画面・コード一覧・カレンダー
    /// </summary>
    public class EventTest
    {
        [Fact]
        public void supplierEntryShowsItsName()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("sir_cd", "1002");
                Assert.Equal("関東工業株式会社", s.field("sir_nm"));
                // An unknown code must clear the name rather than leave the previous one in place.
                s.type("sir_cd", "9999");
                Assert.Equal("", s.field("sir_nm"));
            }
            using (Screen s = new Screen().open(new BASV0242()))
            {
                s.type("sir_cd", "1003");
                Assert.Equal("大阪物産株式会社", s.field("sir_nm"));
                // On BASV0242 the same entry also fills msir_eig_cd.
                Assert.Equal("02", s.field("msir_eig_cd"));
            }
        }

        [Fact]
        public void slipEntryFillsTheSupplierOnBasv0240()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("sir_no", "100002");
                Assert.Equal("1001", s.field("sir_cd"));
                Assert.Equal("東京資材株式会社", s.field("sir_nm"));
                Assert.Equal("55000", s.field("seikyu_gaku"));
                // field returns the raw value, while Text shows it with thousands separators.
                Assert.Equal("55,000", s.control<BaseTextBox>("seikyu_gaku").Text);
                Assert.False(s.control<Control>("sir_cd").Enabled);
                // Emptying the slip number re-enables sir_cd, which the slip had locked.
                s.type("sir_no", "");
                Assert.True(s.control<Control>("sir_cd").Enabled);
            }
        }

        [Fact]
        public void totalFollowsTheAmountsOnBasv0240()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("syukin_gaku", "120000");
                s.type("tesuryo", "660");
                Assert.Equal("120,660", s.control<BaseTextBox>("total_gaku").Text);
                s.type("cyosei_gaku", "-1000");
                // A negative cyosei_gaku enters the sum with its sign: 120000 + 660 - 1000 =
                // 119660.
                Assert.Equal("119660", s.field("total_gaku"));
            }
        }

        [Fact]
        public void lookUpsPutTheChosenKeyInTheField()
        {
            using (Screen s = new Screen().with("msir-eig", "1").open(new BASV0240()))
            {
                // The callback is registered before the press that opens the search form, so it is
                // in place when that form appears.
                Screen.whenShown<BASV0420>(f => Screen.choose(f, "sir_no", "100007"));
                s.press("btn_search_sir_no");
                Assert.Equal("100007", s.field("sir_no"));
                Assert.Equal("1004", s.field("sir_cd"));
                Assert.Equal("浪速商事株式会社", s.field("sir_nm"));

                // Cancelling the search leaves the previously chosen slip number unchanged.
                Screen.whenShown<BASV0420>(f => f.DialogResult = DialogResult.Cancel);
                s.press("btn_search_sir_no");
                Assert.Equal("100007", s.field("sir_no"));

                s.type("sir_no", "");
                int count = 0;
                // The closure copies the row count out of grdList so the test can check how many
                // entries the list offered.
                Screen.whenShown<BASV8030>(f => { count = ((BaseGrid)f.Controls["grdList"]).Rows.Count; Screen.choose(f, "sir_cd", "1002"); });
                s.form.ActiveControl = s.control<Control>("sir_cd");
                // The test makes sir_cd the active control before pressing btnF09, whose look-up
                // is then expected to fill sir_cd.
                s.press("btnF09");
                Assert.Equal(4, count);
                Assert.Equal("関東工業株式会社", s.field("sir_nm"));
            }
            using (Screen s = new Screen().with("msir-eig", "1").with("maesyukin", "1").open(new BASV0242()))
            {
                s.type("eig_cd", "02");
                int count = 0;
                Screen.whenShown<BASV8030>(f => { count = ((BaseGrid)f.Controls["grdList"]).Rows.Count; Screen.choose(f, "sir_cd", "1003"); });
                s.press("btn_sir_cd");
                // Only 2 rows are expected here, against 4 in the BASV0240 case above, with eig_cd
                // set to 02 first.
                Assert.Equal(2, count);
                Assert.Equal("1003", s.field("sir_cd"));

                Screen.whenShown<BASV0440>(f => Screen.choose(f, "hacyu_no", "500004"));
                s.press("btn_search_hacyu_no");
                Assert.Equal("500004", s.field("sir_no"));
                Assert.Equal("80000", s.field("hacyu_gaku"));

                s.press("btnUpdate");
                Screen.whenShown<BASV0490>(f => Screen.choose(f, "syukin_no", "2"));
                // searchButton2 is pressed after btnUpdate, and choosing payment 2 loads its total
                // of 40000.
                s.press("searchButton2");
                Assert.Equal("40000", s.field("total_gaku"));
            }
        }

        [Fact]
        public void codeListsAndCalendarFillTheirFields()
        {
            using (Screen s = new Screen().with("msir-eig", "1").open(new BASV0242()))
            {
                int count = 0;
                Screen.whenShown<BaseSearchForm>(f => { count = ((BaseGrid)f.Controls["grdList"]).Rows.Count; Screen.choose(f, "code", "102"); });
                s.press("codeListButton2");
                Assert.Equal(2, count);
                Assert.Equal("102", s.field("furikikan"));
                Assert.Equal("本社 普通", s.field("furikikan_nm"));

                Screen.whenShown<BaseSearchForm>(f => Screen.choose(f, "code", "02"));
                s.press("codeListButton8");
                Assert.Equal("大阪支店", s.field("eig_nm"));

                // The calendar is caught as a plain Form whose first control is the MonthCalendar.
                // Setting DialogResult to OK accepts the date, which comes back in yyyy/MM/dd
                // form.
                Screen.whenShown<Form>(f =>
                {
                    MonthCalendar calendar = (MonthCalendar)f.Controls[0];
                    calendar.SetDate(new DateTime(2026, 12, 24));
                    f.DialogResult = DialogResult.OK;
                });
                s.press("calendarButton1");
                Assert.Equal("2026/12/24", s.field("tegata_ymd"));
            }
            using (Screen s = new Screen().open(new BASV0240()))
            {
                Screen.whenShown<BaseSearchForm>(f => Screen.choose(f, "code", "03"));
                s.press("btn_mst_kbn");
                Assert.Equal("手形", s.field("syukin_kbn_nm"));
            }
        }

        [Fact]
        public void eventStepsCopyCalculateSumAndDispatch()
        {
            using (Screen s = new Screen().open(new BASV0242()))
            {
                ArrayList dispatched = new ArrayList();
                // Dispatch events are recorded as their paramAry joined with "/", so the assertion
                // below can compare them as plain strings.
                s.form.Dispatch += (sender, e) => dispatched.Add(String.Join("/", e.paramAry));
                s.logic.setFieldString("sir_cd", "1001");
                s.logic.checkFormEvent("get_sir");
                Assert.Equal("東京資材株式会社", s.field("sir_nm"));
                s.logic.setFieldString("sir_gaku", "80000");
                s.logic.setFieldString("keshi_gaku_tsudo", "20000");
                // calc_tsudo_zan computes 80000 - 20000 = 60000 and also dispatches
                // BASV0242/calc_kaikakekin.
                s.logic.checkFormEvent("calc_tsudo_zan");
                Assert.Equal("60000", s.field("seikyu_zan_tsudo"));
                Assert.Equal(new[] { "BASV0242/calc_kaikakekin" }, dispatched.ToArray());
                s.edit("grdList_kbn", 0, "syukin_gaku", "1000");
                s.edit("grdList_kbn", 2, "syukin_gaku", "2500");
                // The edited rows 0 and 2 of grdList_kbn are summed into total_gaku: 1000 + 2500 =
                // 3500.
                Assert.Equal("3500", s.field("total_gaku"));
            }
            Func<string, string> values = name => name == "a" ? "10" : name == "b" ? "4" : "x";
            // Multiplication binds before subtraction, and the unparsable value of c counts as 0:
            // 10 - 4 * (10 - 3) + 0 = -18.
            Assert.Equal(-18m, RegistMainteLogic.evaluate("a - b * (a - 3) + c", values));
            // Division yields a decimal rather than an integer quotient: 10 / 4 = 2.5.
            Assert.Equal(2.5m, RegistMainteLogic.evaluate("a / b", values));
        }
    }
}
