using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// ProcessOrderDalFetch のパラメータ
    /// </summary>
    public class ProcessOrderDalProcess : FetchProcessParam
    {
        /// <summary>注文番号</summary>
        public int SalesID { get; set; }

        /// <summary>新しい状態</summary>
        public string Status { get; set; }
    }
}
