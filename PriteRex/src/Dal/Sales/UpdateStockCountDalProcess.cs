using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// UpdateStockCountDalFetch のパラメータ
    /// </summary>
    public class UpdateStockCountDalProcess : FetchProcessParam
    {
        /// <summary>商品ID（products.id）</summary>
        public int ID { get; set; }

        /// <summary>在庫から引く数</summary>
        public int StockDecrease { get; set; }
    }
}
