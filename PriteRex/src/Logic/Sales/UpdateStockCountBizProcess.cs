using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// UpdateStockCountBizLogic のパラメータ
    /// </summary>
    public class UpdateStockCountBizProcess : BizProcessParm
    {
        /// <summary>商品ID（products.id）</summary>
        public string ID { get; set; }

        /// <summary>在庫から引く数</summary>
        public int StockDecrease { get; set; }
    }
}
