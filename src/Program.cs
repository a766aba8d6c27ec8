/*
 * Entry point: it logs in the staff code given as the second argument, then creates the screen
 * named by the first argument and runs it. A failed login or an unusable screen ID shows a system
 * message and returns exit code 1. Login stores the staff and office codes in the global session
 * that every screen's logic reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 起動処理：画面ID と担当者コードを受け取り、ログインして画面を開く
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// args[0] 画面ID (BASV0240 / BASV0242)、args[1] 担当者コード
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // With fewer than two arguments the || short-circuits, so login is never called.
            if (args.Length < 2 || !login(args[1]))
            {
                MessageUtil.showMessage("SYSTEM_01");
                return 1;
            }
            BaseEntryForm screen = null;
            try
            {
                // Whatever is not a BaseEntryForm becomes null through the as cast, and a
                // MissingMethodException also leaves screen null; both cases lead to SYSTEM_02.
                screen = AssemblyUtil.createInstance(args[0]) as BaseEntryForm;
            }
            catch (MissingMethodException)
            {
            }
            // ロジックを持たない基底の画面クラスは画面ではない
            if (screen == null || screen.logic == null)
            {
                MessageUtil.showMessage("SYSTEM_02");
                return 1;
            }
            Application.Run(screen);
            return 0;
        }

        /// <summary>
        /// m_tanto の行から login_id と login_eig_cd をグローバルセッションに設定する
        /// </summary>
        public static bool login(string tanCd)
        {
            Hashtable param = new Hashtable();
            param["tan_cd"] = tanCd;
            // When more than one row matches, only the first is used.
            ArrayList rows = DbUtil.selectList("select tan_cd, eig_cd from m_tanto where tan_cd = @tan_cd", param);
            if (rows.Count == 0)
            {
                return false;
            }
            Hashtable row = (Hashtable)rows[0];
            // login_id is taken from the row, not from the argument, so it holds the stored form
            // of the code.
            RegistMainteLogic.setSessionGlobalString("login_id", (string)row["tan_cd"]);
            RegistMainteLogic.setSessionGlobalString("login_eig_cd", (string)row["eig_cd"]);
            return true;
        }
    }
}
