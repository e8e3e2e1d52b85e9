using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// DisplayProductKindsListDalFetch のパラメータ
    /// </summary>
    public class DisplayProductKindsListDalProcess : FetchProcessParam
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }
    }
}
