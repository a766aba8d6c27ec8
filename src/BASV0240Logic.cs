/*
 * Drives a registration and maintenance form by overriding hooks of RegistMainteLogic. Code-table
 * flags under group "99" decide which fields, groups and search filters are active. Entering
 * sir_no runs the "getSirDen" script and copies sir_cd and seikyu_gaku from session into the form,
 * after which sir_cd is locked. Before saving, the stored sir_kbn and seikyu_ymd are checked, and
 * saving can be refused or confirmed by the user.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using torrelio;
using torrelio.data.entity;

namespace torrelio
{
public class BASV0240Logic : RegistMainteLogic
{
    /// <summary>
    /// Set in preInitCustom; eigMode makes the sir_cd search filter on the form's eig_cd.
    /// </summary>
    protected bool eigMode = false;
    protected bool maekinMode = false;

    protected ArrayList listFocusConfig = null;

    public BASV0240Logic(BaseEntryForm _thisForm)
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

    protected override bool isInitSearch()
    {
        // The form searches on opening only when its caller passed a syukin_no in initValues.
        return thisForm.initValues != null && thisForm.initValues.ContainsKey("syukin_no");
    }

    protected override void preInitCustom()
    {
        eigMode = "1".Equals(CodeUtil.getName("99", "msir-eig"));
        maekinMode = "1".Equals(CodeUtil.getName("99", "maesyukin"));
    }
    protected override void initCustom()
    {
        bool kkOnly = "1".Equals(CodeUtil.getName("99", "kk-only"));
        setGroupVisible("tsudo", !kkOnly);
        setFieldVisible("btn_search_sir_no", !kkOnly);
        // A sir_no already present at init is resolved at once so sir_cd and seikyu_gaku match it.
        if (!String.IsNullOrEmpty(getFieldString("sir_no")))
        {
            changeSirNo();
        }
        checkFormEvent("get_sir");
    }

    protected override void settingForm(bool isUpdated)
    {
        selectScript("getMaxDenNo");
        setFieldString("last_den_no", getSessionString("last_den_no"));
        // New records default to today's date and the logged-in user; existing ones may instead be
        // locked.
        if (!isUpdated)
        {
            setFieldString("syukin_ymd", getNowDate());
            setFieldString("tan_cd", getSessionString("login_id"));
        }
        else
        {
            // With kk-lock on and seikyu_flg "1", any answer except Yes makes the record
            // read-only.
            if ("1".Equals(CodeUtil.getName("99", "kk-lock")) && "1".Equals(getFieldString("seikyu_flg")))
            {
                if (MessageUtil.showMessage("BASV0240_01") != DialogResult.Yes)
                {
                    lockUpdateProc();
                }
            }
        }
        settingSir();
    }

    protected override torrelio.ISearchForm getSearchForm(string procId)
    {

        if ("syukin_no".Equals(procId))
        {
            return (torrelio.ISearchForm)AssemblyUtil.createInstance("BASV0490");

        }
        else if ("sir_no".Equals(procId))
        {
            return (torrelio.ISearchForm)AssemblyUtil.createInstance("BASV0420");
        }
        else if ("sir_cd".Equals(procId))
        {//仕入先検索
            BaseSearchForm f = (BaseSearchForm)AssemblyUtil.createInstance("BASV8030");
            // Without eigMode the search form opens with no preset values.
            if (eigMode)
            {
                Hashtable ht = new Hashtable();
                ht.Add("eig_cd", getFieldString("eig_cd"));
                f.initValues = ht;
            }
            return f;
        }
        return null;
    }

    public void dispatch(string[] paramAry)
    {
        // Only the "change_sir_no" command is handled, read from index 1, so the array needs at
        // least two items.
        if ("change_sir_no".Equals(paramAry[1]))
        {
            changeSirNo();
        }
    }

    private void settingSir()
    {
        // True when sir_no is filled, so sir_cd is disabled because its value then comes from the
        // sir_no lookup.
        bool enabled = !String.IsNullOrEmpty(getFieldString("sir_no"));
        setFieldEnabled("sir_cd", !enabled);
    }

    private void changeSirNo()
    {

        String sirNo = getFieldString("sir_no");
        // An empty sir_no skips the lookup but still re-enables sir_cd.
        if (!String.IsNullOrEmpty(sirNo))
        {
            setSessionLocalString("sir_no", sirNo);
            selectScript("getSirDen");
            copyFieldsBySession(new String[] { "sir_cd", "seikyu_gaku" }, true);
        }

        settingSir();
    }

    protected override bool checkPrepareSaveCustom()
    {
        setSessionLocalString("sir_cd", getFieldString("sir_cd"));
        setSessionLocalString("sir_no", getFieldString("sir_no"));
        selectScript("getSirKbn");

        // Only tori_kbn "0" requires a sir_no; any other value passes this check.
        if (getSessionString("tori_kbn") == "0")
        {
            // 外部取引区分：1はチェック無
            if (String.IsNullOrEmpty(getFieldString("sir_no")))
            {
                MessageUtil.showMessage("BASV0240_03");
                focusField("sir_no");
                return false;
            }

        }


        if ("1".Equals(CodeUtil.getName("99", "kk-lock")))
        {
            setSessionLocalString("sir_cd", getFieldString("sir_cd"));

            selectScript("getSirSeiYmd");

            // Dates are compared as strings, and a result of 0 is below 1, so a syukin_ymd equal
            // to seikyu_ymd also asks for confirmation.
            if (getFieldString("syukin_ymd").CompareTo(getSessionString("seikyu_ymd")) < 1)
            {
                if (MessageUtil.showMessage("BASV0240_02") == DialogResult.No)
                {
                    return false;
                }
            }

        }

        return true;
    }

    public void searchHacyuNo()
    {
        BaseSearchForm f = (BaseSearchForm)AssemblyUtil.createInstance("BASV0440");
        searchWithParams(f, new string[] { }, "sir_no");
    }

    public void selectOtherDen()
    {
        String selectValue = getListFieldSelectedValue("grdList_den", new String[] { "syukin_no" });
        if (String.IsNullOrEmpty(selectValue))
        {
            return;
        }
        if (!confirmLost())
        {
            return;
        }
        // BeginInvoke queues the record switch on the UI message loop so it runs after the current
        // grid event returns; selectValue is captured by the closure.
        thisForm.BeginInvoke(new MethodInvoker(
            delegate()
            {
                try
                {
                    setChangeFlg(false);
                    modeRef();
                    setFieldString("syukin_no", selectValue);
                    search();
                }
                catch (Exception e)
                {
                    thisForm.parseError(e);
                }
            }));
    }
    protected override bool updateAfterCustom()
    {
        // The save's result is the result of committing the "deleteOriginal" script.
        return updateScriptCommit("deleteOriginal");
    }


}
}
