namespace PriteRex.Logic.Page
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 一つのページの情報
    /// </summary>
    public class GetSinglePageBizResult : BizResult
    {
        /// <summary>タイトル</summary>
        public string DisplayText { get; set; }

        /// <summary>内容（HTMLエンコード済み）</summary>
        public string Contents { get; set; }

        /// <summary>表示順</summary>
        public string PageOrder { get; set; }

        /// <summary>親ページのID（トップページは0）</summary>
        public string TopPageId { get; set; }

        /// <summary>メニューに表示するかどうか</summary>
        public string IsShowInMenu { get; set; }

        /// <summary>メタキーワード</summary>
        public string MetaKeyword { get; set; }

        /// <summary>リンク画像</summary>
        public string LinkImage { get; set; }

        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
