using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// 注文の一行
    /// </summary>
    public class GetOneOrderDetailsBizResultElement : BizResultElement
    {
        /// <summary>商品名</summary>
        public string ProductName { get; set; }

        /// <summary>商品番号</summary>
        public string ProductNumber { get; set; }

        /// <summary>単価</summary>
        public decimal ProductPrice { get; set; }

        /// <summary>個数</summary>
        public int Amount { get; set; }

        /// <summary>小計</summary>
        public decimal Subtotal { get; set; }
    }
}
