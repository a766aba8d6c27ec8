/*
 * Search screen; BaseSearchForm loads its columns and query by class name.
 */
namespace torrelio
{
    /// <summary>
    /// 発注検索（一覧と条件は Screens/BASV0440.xml）
    /// </summary>
    public class BASV0440 : BaseSearchForm
    {
        public BASV0440()
        {
            Text = "発注検索";
        }
    }
}
