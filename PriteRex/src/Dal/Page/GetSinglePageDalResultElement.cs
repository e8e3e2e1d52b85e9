/*
 * Holds one page as read by GetSinglePageDalFetch. Every field is a string, including the order,
 * the parent page id and the menu flag, which the insert and update parameters pass as int.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// 一つのページ
    /// </summary>
    public class GetSinglePageDalResultElement : DalSelectResultElement
    {
        public string DisplayText { get; set; }
        public string Contents { get; set; }
        public string PageOrder { get; set; }
        public string TopPageId { get; set; }
        public string IsShowInMenu { get; set; }
        public string MetaKeyword { get; set; }
        public string LinkImage { get; set; }
        public string Status { get; set; }
    }
}
