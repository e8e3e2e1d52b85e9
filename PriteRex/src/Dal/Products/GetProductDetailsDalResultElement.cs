using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 一つの商品
    /// </summary>
    public class GetProductDetailsDalResultElement : DalSelectResultElement
    {
        /// <summary>商品番号</summary>
        public string ProductID { get; set; }

        /// <summary>商品名</summary>
        public string Name { get; set; }

        /// <summary>商品種別ID</summary>
        public int KindsID { get; set; }

        /// <summary>表示順</summary>
        public string ProductOrder { get; set; }

        /// <summary>価格</summary>
        public decimal Price { get; set; }

        /// <summary>在庫数</summary>
        public int StockCount { get; set; }

        /// <summary>概要</summary>
        public string OutLine { get; set; }

        /// <summary>詳細</summary>
        public string Details { get; set; }

        /// <summary>キーワード</summary>
        public string MetaKeyword { get; set; }

        /// <summary>画像</summary>
        public string ImagePath { get; set; }
    }
}
