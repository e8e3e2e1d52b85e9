namespace PriteRex.Logic.Page
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ページの一覧の1件
    /// </summary>
    public class GetPageListBizResultElement : BizResultElement
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }

        /// <summary>親ページのID（トップページは0）</summary>
        public string TopPageId { get; set; }

        /// <summary>タイトル</summary>
        public string DisplayText { get; set; }

        /// <summary>表示順</summary>
        public string PageOrder { get; set; }

        /// <summary>メニューに表示するかどうか</summary>
        public bool IsShowInMenu { get; set; }

        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }

        /// <summary>閲覧回数</summary>
        public int ClickCount { get; set; }
    }
}
