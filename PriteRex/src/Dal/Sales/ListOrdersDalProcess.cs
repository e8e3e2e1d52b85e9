using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// ListOrdersDalFetch のパラメータ（空の条件は使わない）
    /// </summary>
    public class ListOrdersDalProcess : FetchProcessParam
    {
        /// <summary>会員ID</summary>
        public string UserID { get; set; }

        /// <summary>注文番号</summary>
        public string SalesId { get; set; }

        /// <summary>状態</summary>
        public string Status { get; set; }
    }
}
