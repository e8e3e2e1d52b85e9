namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UpdateNewsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateNewsDalProcess : FetchProcessParam
    {
        /// <summary>ニュースID</summary>
        public string NewsID { get; set; }

        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容</summary>
        public string NewsContent { get; set; }

        /// <summary>タグID</summary>
        public string NewsTagId { get; set; }
    }
}
