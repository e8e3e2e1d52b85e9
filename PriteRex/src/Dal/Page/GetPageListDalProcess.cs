using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// GetPageListDalFetch のパラメータ
    /// </summary>
    public class GetPageListDalProcess : FetchProcessParam
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }

        /// <summary>状態（空ならすべて）</summary>
        public string Status { get; set; }
    }
}
