/*
 * After base click handling, hands LinkObject to the logic's openSearch. With no LinkObject
 * nothing happens, and any exception is reported through the owning form's parseError.
 */
using System;

namespace torrelio
{
    /// <summary>
    /// 検索ボタン：LinkObject の SearchId の検索画面を開く
    /// </summary>
    public class SearchButton : BaseButton
    {
        public BaseTextBox LinkObject { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (LinkObject == null) return;
            try
            {
                getLogic().openSearch(LinkObject);
            }
            catch (Exception ex)
            {
                ((BaseForm)FindForm()).parseError(ex);
            }
        }
    }
}
