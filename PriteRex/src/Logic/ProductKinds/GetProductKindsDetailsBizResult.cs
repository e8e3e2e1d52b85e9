using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    /// <summary>
    /// GetProductKindsDetailsBizLogic の結果（商品種別がなければ Result が false）
    /// </summary>
    public class GetProductKindsDetailsBizResult : BizResult
    {
        /// <summary>商品種別名</summary>
        public string Name { get; set; }

        /// <summary>詳細</summary>
        public string Details { get; set; }

        /// <summary>表示順</summary>
        public string KindOrder { get; set; }

        /// <summary>キーワード</summary>
        public string MetaKeyword { get; set; }

        /// <summary>リンク画像</summary>
        public string LinkImage { get; set; }
    }
}
