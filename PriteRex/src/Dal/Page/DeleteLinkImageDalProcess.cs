using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// DeleteLinkImageDalFetch のパラメータ
    /// </summary>
    public class DeleteLinkImageDalProcess : FetchProcessParam
    {
        /// <summary>ページID</summary>
        public string PageID { get; set; }
    }
}
