using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// InsertOrdersDetailsDalFetch のパラメータ
    /// </summary>
    public class InsertOrdersDetailsDalProcess : FetchProcessParam
    {
        /// <summary>注文番号</summary>
        public int SalesID { get; set; }

        /// <summary>商品ID（products.id）</summary>
        public int ProductID { get; set; }

        /// <summary>個数</summary>
        public int Amount { get; set; }

        /// <summary>小計</summary>
        public decimal Subtotal { get; set; }
    }
}
