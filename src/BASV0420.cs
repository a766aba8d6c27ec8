/*
 * Search screen; BaseSearchForm loads its columns and query by class name.
 */
namespace torrelio
{
    /// <summary>
    /// 仕入検索（一覧と条件は Screens/BASV0420.xml）
    /// </summary>
    public class BASV0420 : BaseSearchForm
    {
        public BASV0420()
        {
            Text = "仕入検索";
        }
    }
}
