/*
 * Drives an entry form on top of BASV0240Logic, using the base class's field, session, grid and
 * script helpers. initCustom reads code-table flags to show or hide groups and to resize grid
 * columns, then loads data if sir_no or sir_cd is already filled. settingForm sets defaults for a
 * new entry, or loads an existing one. dispatch routes form events to recalculations of the field
 * totals. Per-row keshi_gaku amounts are always set through changeSelectFlg, which works on the
 * grid's current event row, so the looping callers set that row before each call.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    public class BASV0242Logic : BASV0240Logic
    {
        public BASV0242Logic(BaseEntryForm _thisForm)
            : base(_thisForm)
        {
        }

        protected override bool useStoredProc()
        {
            return true;
        }

        protected override bool needKeyInput()
        {
            return false;
        }

        /// <summary>
        /// Settings come from code tables "99" and "90", and a flag counts only when its name is
        /// exactly "1"; data loading is left until after the layout is fixed.
        /// </summary>
        protected override void initCustom()
        {
            setSessionLocalString("maekin_mode", maekinMode ? "1" : "0");
            // listFocusConfig is replaced only when the code entry is non-empty; otherwise it
            // keeps whatever value it already had.
            string fcList = CodeUtil.getName("90", "v0242-fkbn");
            if (!String.IsNullOrEmpty(fcList))
            {
                listFocusConfig = new ArrayList(fcList.Split(','));
            }
            setGroupVisible("eig", eigMode);
            if (eigMode)
            {
                // In eig mode the furikikan box uses the m_koza code list, with eig_cd as its
                // parent control.
                BaseTextBox furikikan = (BaseTextBox)thisForm.getControl("furikikan");
                furikikan.CodeKbn = "m_koza";
                furikikan.ParentCode = thisForm.getControl("eig_cd");
            }
            setGroupVisible("syu-futan", "1".Equals(CodeUtil.getName("99", "syu-futan")));
            bool kk_only = "1".Equals(CodeUtil.getName("99", "kk-only"));
            // kk-only hides both tsudo groups; tsudo-maekin also needs maekinMode.
            setGroupVisible("tsudo", !kk_only);
            setGroupVisible("tsudo-maekin", !kk_only && maekinMode);

            if ("1".Equals(CodeUtil.getName("99", "kexp-v0242")))
            {
                // The offset is 30 when koumoku2 is empty, but int.TryParse writes 0 on text it
                // can't parse, so bad text turns the offset to 0 and leaves the column widths
                // alone.
                int offset = 30;
                string offsetParam = CodeUtil.getValue("99", "kexp-v0242", "koumoku2");
                if (!String.IsNullOrEmpty(offsetParam))
                {
                    int.TryParse(offsetParam, out offset);
                }
                if (offset != 0)
                {
                    BaseGrid kbnGrid = (BaseGrid)thisForm.getControl("grdList_kbn");
                    // The width taken from biko in the kbn grid is given to biko1 in the keshi
                    // grid; with offset 30 the splitter moves to 445 - 30 = 415.
                    kbnGrid.Columns["biko"].Width -= offset;
                    BaseGrid keshiGrid = (BaseGrid)thisForm.getControl("grdList_keshi");
                    keshiGrid.Columns["biko1"].Width += offset;
                }
                SplitContainer splitCtrl = (SplitContainer)thisForm.getControl("splitContainer1");
                // The splitter is set even when the offset is 0, in which case it lands at 445.
                splitCtrl.SplitterDistance = 445 - offset;
            }

            if ("1".Equals(CodeUtil.getName("99", "kzan-v0242")))
            {
                setGroupVisible("kzan", true);
                BaseGrid keshiGrid = (BaseGrid)thisForm.getControl("grdList_keshi");
                // Showing kzan takes a further 100 from biko1; when the flag is off, the
                // kon_keshi_zan column is hidden instead.
                keshiGrid.Columns["biko1"].Width -= 100;
            }
            else
            {
                setListColVisible("grdList_keshi", new string[] { "kon_keshi_zan" }, false, false);
            }

            setFieldString("sir_no_label", maekinMode ? "発注/仕入No." : "仕入No.");
            SystemUtil.setFieldTitle(this, "tegata_ymd_label", "tegata_ymd");
            // A filled sir_no takes precedence over sir_cd; the keshi list is loaded directly only
            // in the sir_cd-only case.
            if (!String.IsNullOrEmpty(getFieldString("sir_no")))
            {
                changeSirNo();
            }
            else if (!String.IsNullOrEmpty(getFieldString("sir_cd")))
            {
                checkFormEvent("get_sir");
                loadKeshiList();
            }
        }

        /// <summary>
        /// The session values are parameters for the work-table scripts, so they are set first; the
        /// work rows are deleted and then inserted again before the grid is searched.
        /// </summary>
        private void loadKeshiList()
        {
            setSessionLocalString("sir_cd", getFieldString("sir_cd"));
            setSessionLocalString("syukin_no", getFieldString("syukin_no"));
            setSessionLocalString("select_miseikyu", getFieldString("select_miseikyu"));
            updateScriptCommit("deleteKeshiWork");
            updateScriptCommit("insertKeshiWork");
            searchGrid("grdList_keshi", false, false);
            checkFormEvent("change_keshi_gaku");
        }

        /// <summary>
        /// isUpdated false means a new entry that gets defaults; true means an existing record that
        /// is checked for locks and loaded.
        /// </summary>
        protected override void settingForm(bool isUpdated)
        {
            selectScript("getMaxDenNo");
            // last_den_no is read from the session after getMaxDenNo has run.
            setFieldString("last_den_no", getSessionString("last_den_no"));
            if (!isUpdated)
            {
                setFieldString("input_ymd", getNowDate());
                setFieldString("syukin_ymd", getNowDate());
                setFieldString("tan_cd", getSessionString("login_id"));

                if (eigMode) {
                    setFieldString("eig_cd", getSessionString("login_eig_cd"));
                }

                updateScriptCommit("updateInitKbn");
                searchGrid("grdList_kbn", false, false);
            }
            else
            {
                // With kk-lock on and seikyu_flg "1", updating is locked unless the user answers
                // Yes.
                if ("1".Equals(CodeUtil.getName("99", "kk-lock")) && "1".Equals(getFieldString("seikyu_flg")))
                {
                    if (MessageUtil.showMessage("BASV0240_01") != DialogResult.Yes)
                    {
                        lockUpdateProc();
                    }
                }
                // Any row returned by checkAutoRegisted locks deletion.
                if (selectScriptList("checkAutoRegisted").Count > 0)
                {
                    lockDeleteProc();
                    MessageUtil.showMessage("HMSVCOMN_22");
                }
                loadSirInfo();
                loadKeshiList();
            }
            settingSir();
            setGridAddMode(false);
        }

        /// <summary>
        /// paramAry[1] holds the event name, so the array needs at least two elements; names that
        /// match no branch do nothing.
        /// </summary>
        public void dispatch(String[] paramAry)
        {
            if ("change_sir_cd".Equals(paramAry[1])) {
                loadKeshiList();
            }
            else if ("change_sir_no".Equals(paramAry[1]))
            {
                changeSirNo();
            }
            else if ("change_select_flg".Equals(paramAry[1])) 
            {
                changeSelectFlg();
            }
            else if ("calc_kaikakekin".Equals(paramAry[1]))
            {
                calcKaikakekin();
            }
            else if ("calc_futan".Equals(paramAry[1]))
            {
                calcFutan();
            }
        }

        /// <summary>
        /// Sums syukin_gaku over visible, non-new rows whose futan_flg is non-empty. Text that
        /// won't parse adds 0, so rows of 1200, a blank row, and 300 give 1500.
        /// </summary>
        private void calcFutan(){
            decimal futan = 0;
            BaseGrid grid = (BaseGrid)thisForm.getControl("grdList_kbn");
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (!row.Visible) continue;
                if (row.IsNewRow) continue;

                if (String.IsNullOrEmpty(grid.getCellString(row.Cells["futan_flg"].Value))) continue;
                if (String.IsNullOrEmpty(grid.getCellString(row.Cells["syukin_gaku"].Value))) continue;

                decimal tsugaku = 0;
                decimal.TryParse(grid.getCellString(row.Cells["syukin_gaku"].Value), out tsugaku);
                futan += tsugaku;
            }

            setFieldString("futan_gaku", futan.ToString());
        }

        /// <summary>
        /// sa = sir_gaku - keshi_gaku_tsudo - total_gaku, with empty fields read as 0. For 1000 -
        /// 300 - 900 = -200, maebaraikin becomes 200 and kaikakekin 0; a zero or positive sa goes
        /// to kaikakekin instead.
        /// </summary>
        private void calcKaikakekin() {
            decimal sirGaku = 0, tsudoGaku = 0, totalGaku = 0;
            decimal.TryParse(getFieldString("sir_gaku"), out sirGaku);
            decimal.TryParse(getFieldString("keshi_gaku_tsudo"), out tsudoGaku);
            decimal.TryParse(getFieldString("total_gaku"), out totalGaku);
            decimal sa = sirGaku - tsudoGaku - totalGaku;
            if (sa < 0) {
                setFieldString("maebaraikin", (-sa).ToString());
                setFieldString("kaikakekin", "0");
            }
            else {
                setFieldString("maebaraikin", "0");
                setFieldString("kaikakekin", sa.ToString());
            }
        }

        /// <summary>
        /// Acts on the row from getEventRowNo. A ticked row gets keshi_gaku = zeikomi_gaku -
        /// syukin_gaku, capped at sashihiki; an unticked row gets blank. It returns false only when
        /// the cap applied. For example, 5000 - 1000 = 4000 with sashihiki 3000 stores 3000 and
        /// returns false, while sashihiki 4000 stores 4000 and returns true.
        /// </summary>
        private bool changeSelectFlg()
        {
            bool finishFlg = false;
            BaseGrid keshiGrid = (BaseGrid)thisForm.getControl("grdList_keshi");
            int rowNo = keshiGrid.getEventRowNo();
            bool check = keshiGrid.getCellChecked(keshiGrid.Rows[rowNo].Cells["select_flg"].Value);
            if (check)
            {
                decimal zkGaku = 0, sgGaku = 0;
                decimal.TryParse(keshiGrid.getCellString(keshiGrid.Rows[rowNo].Cells["zeikomi_gaku"].Value), out zkGaku);
                decimal.TryParse(keshiGrid.getCellString(keshiGrid.Rows[rowNo].Cells["syukin_gaku"].Value), out sgGaku);
                decimal sa = zkGaku - sgGaku;
                decimal sashihiki = 0;
                decimal.TryParse(getFieldString("sashihiki"), out sashihiki);
                if (sa > sashihiki)
                {
                    sa = sashihiki;
                }
                else { 
                    finishFlg = true;
                }
                keshiGrid.Rows[rowNo].Cells["keshi_gaku"].Value = sa;
            }
            else
            {
                keshiGrid.Rows[rowNo].Cells["keshi_gaku"].Value = "";
            }
            // change_keshi_gaku is raised after every single-row change, ticked or not.
            checkFormEvent("change_keshi_gaku");
            return finishFlg;
        }

        /// <summary>
        /// Works as a toggle: if any visible row is ticked, all rows are cleared; otherwise rows
        /// are ticked in grid order.
        /// </summary>
        public void autoKeshiEx() {
            decimal sashihiki = 0;
            BaseGrid keshiGrid = (BaseGrid)thisForm.getControl("grdList_keshi");
            bool clearFlg = false;
            foreach (DataGridViewRow row in keshiGrid.Rows) {
                if (!row.Visible) continue;
                if (row.IsNewRow) continue;
                if (keshiGrid.getCellChecked(row.Cells["select_flg"].Value)) {
                    clearFlg = true;
                    break;
                }
            }
            if (clearFlg) {
                keshiClear();
            }
            else {
                foreach (DataGridViewRow row in keshiGrid.Rows)
                {
                    // sashihiki is read again on each pass rather than once. The loop stops when
                    // that value is 0, or after a row whose amount was capped.
                    decimal.TryParse(getFieldString("sashihiki"), out sashihiki);
                    if (sashihiki == 0) break;
                    if (!row.Visible) continue;
                    if (row.IsNewRow) continue;
                    keshiGrid.setEventRowNo(row.Index);
                    row.Cells["select_flg"].Value = true;
                    if (!changeSelectFlg()) break;
                }
            }
        }

        /// <summary>
        /// With kesh-v0242 on, the toggle version runs. Otherwise rows are filled only when
        /// keshi_zan equals total_gaku minus futan_gaku; for example, with 10000 - 500, keshi_zan
        /// must be exactly 9500, or nothing happens.
        /// </summary>
        public void autoKeshi()
        {
            if ("1".Equals(CodeUtil.getName("99", "kesh-v0242")))
            {
                autoKeshiEx();
            }
            else
            {
                decimal keshiZan = 0, totalGaku = 0;
                decimal.TryParse(getFieldString("keshi_zan"), out keshiZan);
                decimal.TryParse(getFieldString("total_gaku"), out totalGaku);
                decimal futanGaku = 0;
                decimal.TryParse(getFieldString("futan_gaku"), out futanGaku);
                totalGaku -= futanGaku;
                if (keshiZan != totalGaku) return;

                // Rows already ticked are cleared first so that each row takes its full
                // outstanding amount again.
                keshiClear();
                BaseGrid keshiGrid = (BaseGrid)thisForm.getControl("grdList_keshi");
                foreach (DataGridViewRow row in keshiGrid.Rows)
                {
                    if (!row.Visible) continue;
                    if (row.IsNewRow) continue;
                    keshiGrid.setEventRowNo(row.Index);
                    row.Cells["select_flg"].Value = true;
                    // Unlike autoKeshiEx, this path ticks every visible row and ignores the return
                    // value, so rows after a capped one are still ticked.
                    changeSelectFlg();
                }
            }
        }

        /// <summary>
        /// Each visible row is unticked through changeSelectFlg, so keshi_gaku is blanked and
        /// change_keshi_gaku fires once per row.
        /// </summary>
        public void keshiClear()
        {
            BaseGrid keshiGrid = (BaseGrid)thisForm.getControl("grdList_keshi");
            foreach (DataGridViewRow row in keshiGrid.Rows)
            {
                if (!row.Visible) continue;
                if (row.IsNewRow) continue;
                keshiGrid.setEventRowNo(row.Index);
                row.Cells["select_flg"].Value = false;
                changeSelectFlg();
            }
        }

        /// <summary>
        /// A non-empty sir_no switches the panels from the kake layout to the tsudo layout and
        /// locks sir_cd; grdList_den is then searched with the sir_no and syukin_no session values.
        /// </summary>
        private void settingSir()
        {
            bool tsudoMode = !String.IsNullOrEmpty(getFieldString("sir_no"));
            setFieldVisible("pnl_kake", !tsudoMode);
            setFieldVisible("pnl_tsudo", tsudoMode);
            setFieldEnabled("sir_cd", !tsudoMode);
            setFieldVisible("pnl_otherList", tsudoMode);
            if (tsudoMode)
            {
                setSessionLocalString("sir_no", getFieldString("sir_no"));
                setSessionLocalString("w_syukin_no", getFieldString("syukin_no"));
                searchGrid("grdList_den", true, false);
            }
        }

        /// <summary>
        /// Mode is read back from panel visibility, so it reflects the most recent settingSir call.
        /// </summary>
        private bool isKakeMode()
        {
            return getFieldVisible("pnl_kake");
        }

        private void loadSirInfo()
        {
            String sirNo = getFieldString("sir_no");
            if (!String.IsNullOrEmpty(sirNo))
            {
                setSessionLocalString("sir_no", sirNo);
                setSessionLocalString("w_syukin_no", getFieldString("syukin_no"));
                // getSirDen takes its parameters from the session; the listed fields are then
                // copied from the session onto the form before calc_tsudo_zan runs.
                selectScript("getSirDen");
                String[] checkFields = new String[] {
                    "sir_cd", "sir_nm", "msir_eig_cd",
                    "keiyaku_gaku", "hacyu_gaku", "sir_gaku",
                    "kon_sir_gaku", "hacyu_zan", "keshi_gaku_tsudo"
                };
                copyFieldsBySession(checkFields, true);
                checkFormEvent("calc_tsudo_zan");
            }
        }

        private void changeSirNo()
        {
            // Data is loaded before settingSir, because settingSir decides the layout from sir_no.
            loadSirInfo();
            settingSir();
        }

        /// <summary>
        /// Returning false stops the save; each check can be passed by the user's answer.
        /// </summary>
        protected override bool checkPrepareSaveCustom()
        {
            if ("1".Equals(CodeUtil.getName("99", "kk-lock")))
            {
                setSessionLocalString("sir_cd", getFieldString("sir_cd"));
                selectScript("getSirSeiYmd");
                // The dates are compared as strings, and a result below 1 means syukin_ymd is on
                // or before seikyu_ymd. Only a No answer cancels here, while the later checks
                // cancel on anything but Yes.
                if (getFieldString("syukin_ymd").CompareTo(getSessionString("seikyu_ymd")) < 1)
                {
                    if (MessageUtil.showMessage("BASV0240_02") == DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            if (isKakeMode())
            {
                decimal sashihiki = 0;
                decimal.TryParse(getFieldString("sashihiki"), out sashihiki);
                // In kake mode a non-zero sashihiki needs confirmation before saving.
                if (sashihiki != 0)
                {
                    if (MessageUtil.showMessage("BASV0242_01") != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            if (eigMode)
            {
                if (!getFieldString("msir_eig_cd").Equals(getFieldString("eig_cd"))) {
                    if (MessageUtil.showMessage("BASV0242_02") != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Both arguments are ignored, so every grid and row gets the same list.
        /// </summary>
        private ArrayList getFocusColList(String gridFieldId, int rowNo)
        {
            return listFocusConfig;
        }

        public void doFocusControl(string gridFieldId, FocusControlEventArgs e)
        {
            // The event is marked handled only when a list exists; otherwise the default focus
            // order applies.
            ArrayList fcList = getFocusColList(gridFieldId, e.RowNo);
            if (fcList != null)
            {
                e.Handled = true;
                e.focusFields = fcList;
            }
        }

        public void moveBasv1030()
        {
            string sirCd = getFieldString("sir_cd");
            // Nothing opens without a sir_cd. BASV1030 is created by name and receives sir_cd
            // through initValues, and CodeUtil.clearAll runs only after the modal form returns.
            if (!String.IsNullOrEmpty(sirCd))
            {
                Hashtable ht = new Hashtable();
                BaseEntryForm frm = (BaseEntryForm)AssemblyUtil.createInstance("BASV1030");
                ht.Add("sir_cd", sirCd);
                frm.initValues = ht;
                showModal(frm);
                CodeUtil.clearAll();
            }
        }
    }
}
