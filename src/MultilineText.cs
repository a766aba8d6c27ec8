namespace torrelio
{
    /// <summary>
    /// 複数行の入力テキストボックス
    /// </summary>
    public class MultilineText : BaseTextBox
    {
    }
}
