using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// InsertPageAuthSettingDalFetch / DeletePageAuthSettingDalFetch のパラメータ
    /// </summary>
    public class PageAuthSettingDalProcess : FetchProcessParam
    {
        /// <summary>ページID</summary>
        public int PageId { get; set; }

        /// <summary>閲覧できるグループのID</summary>
        public int GroupId { get; set; }
    }
}
