/*
 * Button that opens a code list for its linked box through the form's logic. It uses its own code
 * kind and parent unless they are unset, and shows failures through the form's error display.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// コード一覧ボタン：LinkObject のコード一覧から選ぶ（CodeKbn・ParentCode が空なら LinkObject のもの）
    /// </summary>
    public class CodeListButton : BaseButton
    {
        public string CodeKbn { get; set; }
        public BaseTextBox LinkObject { get; set; }
        public Control ParentCode { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            try
            {
                // LinkObject must be set. A null link throws here, and the error is shown through
                // parseError.
                getLogic().openCodeList(LinkObject, String.IsNullOrEmpty(CodeKbn) ? LinkObject.CodeKbn : CodeKbn, ParentCode ?? LinkObject.ParentCode);
            }
            catch (Exception ex)
            {
                ((BaseForm)FindForm()).parseError(ex);
            }
        }
    }
}
