using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// GetSinglePageDalFetch のパラメータ
    /// </summary>
    public class GetSinglePageDalProcess : FetchProcessParam
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }
    }
}
