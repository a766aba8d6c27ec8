/*
 * Checks startup of BASV0240 and BASV0242 through Screen: new-mode defaults, how code-master
 * switches change visible fields, labels, code kinds and column widths, the names looked up after
 * typing codes, and that bad start arguments end with one message. Expected values come from the
 * test database and today's date.
 */
using System;
using System.Windows.Forms;
using torrelio;
using Xunit;

namespace tests
{
    /// <summary>
    /// 起動と新規モードの初期表示、コードマスタのスイッチ、コードの名称
    /// </summary>
    public class StartTest
    {
        /// <summary>
        /// Formatted as yyyy/MM/dd to match the date fields; it is computed once when the class
        /// loads.
        /// </summary>
        private static string today = DateTime.Today.ToString("yyyy/MM/dd");

        [Fact]
        public void basv0240OpensInNewMode()
        {
            using (Screen s = new Screen("002").open(new BASV0240()))
            {
                // The last slip number shown is the current max syukin_no in t_syukin.
                Assert.Equal(Screen.scalar("select max(syukin_no) from t_syukin"), s.field("last_den_no"));
                Assert.Equal(today, s.field("syukin_ymd"));
                Assert.Equal("002", s.field("tan_cd"));
                BaseComboBox tanCd = s.control<BaseComboBox>("tan_cd");
                Assert.Equal("鈴木 花子", tanCd.Text);
                Assert.Equal(3, tanCd.Items.Count);
                Assert.Equal("新規", s.field("mode_disp"));
                Assert.False(s.control<Control>("syukin_no").Enabled);
                Assert.Equal("", s.field("syukin_gaku"));
                // Opening must not raise any message.
                Assert.Empty(s.asked);
            }
        }

        [Fact]
        public void basv0242OpensWithKindRowsAndLoginBranch()
        {
            // Staff 003 with msir-eig on, so eig_cd and eig_nm are filled from the login.
            using (Screen s = new Screen("003").with("msir-eig", "1").open(new BASV0242()))
            {
                Assert.Equal(today, s.field("input_ymd"));
                Assert.Equal(today, s.field("syukin_ymd"));
                Assert.Equal("003", s.field("tan_cd"));
                Assert.Equal("02", s.field("eig_cd"));
                Assert.Equal("大阪支店", s.field("eig_nm"));
                BaseGrid kbn = s.grid("grdList_kbn");
                Assert.Equal(new[] { "syukin_kbn", "kbn_nm", "syukin_gaku", "futan_flg", "biko" },
                    new[] { kbn.Columns[0].Name, kbn.Columns[1].Name, kbn.Columns[2].Name, kbn.Columns[3].Name, kbn.Columns[4].Name });
                Assert.Equal(5, kbn.Rows.Count);
                Assert.Equal("振込", s.cell("grdList_kbn", 1, "kbn_nm"));
                // The five kind rows are also written to w_syukin_kbn under the login id 003.
                Assert.Equal("5", Screen.scalar("select count(*) from w_syukin_kbn where login_id = '003'"));
                Assert.True(s.grid("grdList_keshi").Columns["kon_keshi_zan"].Visible == false);
            }
        }

        [Fact]
        public void switchesShapeTheScreens()
        {
            // With kk-only on, the sir_no field and its search button are hidden.
            using (Screen s = new Screen().with("kk-only", "1").open(new BASV0240()))
            {
                Assert.False(s.logic.getFieldVisible("sir_no"));
                Assert.False(s.logic.getFieldVisible("btn_search_sir_no"));
            }
            using (Screen s = new Screen().with("msir-eig", "1").with("maesyukin", "1").with("syu-futan", "1")
                .with("kzan-v0242", "1").with("kexp-v0242", "1").open(new BASV0242()))
            {
                Assert.True(s.logic.getFieldVisible("eig_cd"));
                Assert.Equal("m_koza", s.control<BaseTextBox>("furikikan").CodeKbn);
                Assert.Equal("発注/仕入No.", s.field("sir_no_label"));
                Assert.True(s.logic.getFieldVisible("btn_search_hacyu_no"));
                Assert.True(s.logic.getFieldVisible("futan_gaku"));
                Assert.True(s.logic.getFieldVisible("kon_keshi_zan"));
                Assert.True(s.grid("grdList_keshi").Columns["kon_keshi_zan"].Visible);
                // With these switches on, biko is 130 - 30 = 100 wide, biko1 is 170 + 30 - 100 =
                // 100, and the splitter sits at 445 - 30 = 415.
                Assert.Equal(130 - 30, s.grid("grdList_kbn").Columns["biko"].Width);
                Assert.Equal(170 + 30 - 100, s.grid("grdList_keshi").Columns["biko1"].Width);
                Assert.Equal(445 - 30, s.control<SplitContainer>("splitContainer1").SplitterDistance);
                Assert.Equal(s.field("tegata_ymd_label"), s.control<BaseTextBox>("tegata_ymd").FieldTitle);
            }
            // With no switches, BASV0242 keeps its default label, hidden fields and code kind
            // "09".
            using (Screen s = new Screen().open(new BASV0242()))
            {
                Assert.False(s.logic.getFieldVisible("eig_cd"));
                Assert.False(s.logic.getFieldVisible("btn_search_hacyu_no"));
                Assert.Equal("仕入No.", s.field("sir_no_label"));
                Assert.Equal("09", s.control<BaseTextBox>("furikikan").CodeKbn);
            }
        }

        [Fact]
        public void codeFieldsShowTheirNames()
        {
            using (Screen s = new Screen().open(new BASV0240()))
            {
                s.type("syukin_kbn", "02");
                Assert.Equal("振込", s.field("syukin_kbn_nm"));
                s.type("furikikan", "0009");
                Assert.Equal("住友銀行", s.field("furikikan_nm"));
                // A code with no master row clears the name instead of keeping the earlier one.
                s.type("furikikan", "9999");
                Assert.Equal("", s.field("furikikan_nm"));
            }
            using (Screen s = new Screen().with("msir-eig", "1").open(new BASV0242()))
            {
                s.type("eig_cd", "02");
                Assert.Equal("大阪支店", s.field("eig_nm"));
                // Here 201 resolves and 101 gives an empty name, unlike the codes that resolve on
                // BASV0240.
                s.type("furikikan", "201");
                Assert.Equal("大阪 当座", s.field("furikikan_nm"));
                s.type("furikikan", "101");
                Assert.Equal("", s.field("furikikan_nm"));
            }
        }

        /// <summary>
        /// Staff 999 gives SYSTEM_01; screen names that are not entry screens give SYSTEM_02.
        /// </summary>
        [Theory]
        [InlineData("BASV0240", "999", "SYSTEM_01")]
        [InlineData("BASV9999", "001", "SYSTEM_02")]
        [InlineData("BaseGrid", "001", "SYSTEM_02")]
        [InlineData("RegistMainteForm", "001", "SYSTEM_02")]
        public void wrongStartEndsWithAMessage(string screen, string staff, string message)
        {
            // Screen is made without open() only to install the answerer and record the message
            // that Main raises.
            using (Screen s = new Screen())
            {
                // Main returns 1 and exactly one message is recorded.
                Assert.Equal(1, Program.Main(new[] { screen, staff }));
                Assert.Equal(new[] { message }, s.asked);
            }
        }
    }
}
