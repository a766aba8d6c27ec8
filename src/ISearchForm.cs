/*
 * A search screen: it is shown over an owner window and then returns the key of the chosen row.
 */
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 検索画面：一覧から1行選び、そのキーを返す
    /// </summary>
    public interface ISearchForm
    {
        DialogResult showSearch(IWin32Window owner);
        string getSelectedValue();
    }
}
