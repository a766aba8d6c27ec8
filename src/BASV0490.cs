/*
 * Search screen; BaseSearchForm loads its columns and query by class name.
 */
namespace torrelio
{
    /// <summary>
    /// 支払検索（一覧と条件は Screens/BASV0490.xml）
    /// </summary>
    public class BASV0490 : BaseSearchForm
    {
        public BASV0490()
        {
            Text = "支払検索";
        }
    }
}
