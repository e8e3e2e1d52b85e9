/*
 * Carries one pageinfo row from GetPageListDalFetch; ids, order and status stay as strings, and
 * only the menu flag and the click count are typed.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページの一覧の1件
    /// </summary>
    public class GetPageListDalResultElement : DalSelectResultElement
    {
        public string ID { get; set; }
        public string TopPageId { get; set; }
        public string DisplayText { get; set; }
        public string PageOrder { get; set; }
        public bool IsShowInMenu { get; set; }
        public string Status { get; set; }
        public int ClickCount { get; set; }
    }
}
