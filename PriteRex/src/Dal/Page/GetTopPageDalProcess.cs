using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// GetTopPageDalFetch のパラメータ
    /// </summary>
    public class GetTopPageDalProcess : FetchProcessParam
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }
    }
}
