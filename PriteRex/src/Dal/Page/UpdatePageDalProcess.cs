using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// UpdatePageDalFetch のパラメータ
    /// </summary>
    public class UpdatePageDalProcess : FetchProcessParam
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }

        /// <summary>タイトル</summary>
        public string DisplayText { get; set; }

        /// <summary>内容</summary>
        public string Contents { get; set; }

        /// <summary>表示順</summary>
        public int PageOrder { get; set; }

        /// <summary>親ページのID（トップページは0）</summary>
        public int TopPageId { get; set; }

        /// <summary>メニューに表示するかどうか（1 / 0）</summary>
        public int IsShowInMenu { get; set; }

        /// <summary>メタキーワード</summary>
        public string MetaKeyword { get; set; }

        /// <summary>リンク画像</summary>
        public string LinkImage { get; set; }
    }
}
