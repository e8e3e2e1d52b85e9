namespace PriteRex.Logic.ProductKinds
{
    using SYLAREL.BusinessLogic;

    #region

    /// <summary>
    /// InsertProductKindsBizLogic用のプロセスパラメータ
    /// </summary>
    public class InsertProductKindsBizProcess : BizProcessParm
    {
        #region プロパティ

        /// <summary>
        /// 商品種別名を取得または設定する。
        /// </summary>
        public string KindName { get; set; }

        /// <summary>
        /// 詳細を取得または設定する。
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// 言語コードを取得または設定する。
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// 商品種別の順番を取得または設定する。
        /// </summary>
        public string KindOrder { get; set; }

        /// <summary>
        /// <meta keyword>に書かれている区分キーワードを取得または設定する。
        /// </summary>
        public string MetaKeyword { get; set; }

        /// <summary>
        /// 商品種別に表示する図を取得または設定する。
        /// </summary>
        public string LinkImage { get; set; }

        #endregion
    }

    #endregion
}
