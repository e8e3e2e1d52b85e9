using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Products
{
    /// <summary>
    /// 一覧の商品
    /// </summary>
    public class DisplayProductListBizResultElement : BizResultElement
    {
        /// <summary>商品ID</summary>
        public string ID { get; set; }

        /// <summary>商品名</summary>
        public string Name { get; set; }

        /// <summary>価格</summary>
        public string Price { get; set; }

        /// <summary>在庫数</summary>
        public int StockCount { get; set; }

        /// <summary>画像</summary>
        public string ImagePath { get; set; }
    }
}
