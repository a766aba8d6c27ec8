/*
 * Button base that gives subclasses the RegistMainteLogic of the entry form it sits on.
 */
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// ボタン
    /// </summary>
    public class BaseButton : Button
    {
        public string GroupId { get; set; }
        public bool NoCheckFlg { get; set; }

        /// <summary>このボタンのある画面のロジック</summary>
        protected RegistMainteLogic getLogic()
        {
            // Throws if the button is on no form, or on a form that is not a BaseEntryForm.
            return ((BaseEntryForm)FindForm()).logic;
        }
    }
}
