using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ChangePageStatusDalFetch のパラメータ
    /// </summary>
    public class ChangePageStatusDalProcess : FetchProcessParam
    {
        /// <summary>ページID</summary>
        public string PageID { get; set; }

        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
