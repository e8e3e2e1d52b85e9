using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// 注文の一行（InsertOrdersSalesBizProcess に Add する）
    /// </summary>
    public class InsertOrdersDetailsBizProcessElement : BizProcessElement
    {
        /// <summary>商品ID（products.id）</summary>
        public string ProductID { get; set; }

        /// <summary>個数</summary>
        public int Amount { get; set; }

        /// <summary>小計</summary>
        public decimal Subtotal { get; set; }
    }
}
