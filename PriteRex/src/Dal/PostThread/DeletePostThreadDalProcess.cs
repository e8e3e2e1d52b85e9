using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// DeletePostThreadDalFetch のパラメータ
    /// </summary>
    public class DeletePostThreadDalProcess : FetchProcessParam
    {
        /// <summary>投稿ID</summary>
        public int ID { get; set; }
    }
}
