/*
 * Base for entry screens. It holds the screen's RegistMainteLogic and runs its init when the form
 * loads. Any exception from init is shown through parseError and does not escape OnLoad.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 入力画面の基底：ロジックを持ち、表示時に初期化する
    /// </summary>
    public class BaseEntryForm : BaseForm
    {
        public RegistMainteLogic logic;
        /// <summary>開くときに項目へ入れる値（項目名→値）</summary>
        public Hashtable initValues;

        public BaseEntryForm()
        {
            KeyPreview = true;
        }

        /// <summary>名前で項目を探す（パネルの中も）</summary>
        public Control getControl(string name)
        {
            // Searches child containers recursively. If several controls share the name, the first
            // match is returned.
            Control[] found = Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                logic.init();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }
    }
}
