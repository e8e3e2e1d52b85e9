using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// DeletePageDalFetch のパラメータ
    /// </summary>
    public class DeletePageDalProcess : FetchProcessParam
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }
    }
}
