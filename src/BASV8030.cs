/*
 * Supplier search form whose only own code sets its title; all other behavior comes from
 * BaseSearchForm.
 */
namespace torrelio
{
    /// <summary>
    /// 仕入先検索（一覧と条件は Screens/BASV8030.xml）
    /// </summary>
    public class BASV8030 : BaseSearchForm
    {
        public BASV8030()
        {
            // Runs after the BaseSearchForm constructor, so this title replaces any title set
            // there.
            Text = "仕入先検索";
        }
    }
}
