using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// InsertProductKindsDalFetch のパラメータ
    /// </summary>
    public class InsertProductKindsDalProcess : FetchProcessParam
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }

        /// <summary>商品種別名</summary>
        public string KindName { get; set; }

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
