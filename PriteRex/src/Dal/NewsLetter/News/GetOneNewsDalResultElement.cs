namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetOneNewsDalFetch の結果
    /// </summary>
    public class GetOneNewsDalResultElement : DalSelectResultElement
    {
        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容</summary>
        public string NewsContent { get; set; }

        /// <summary>登録日時</summary>
        public string RegDatetime { get; set; }

        /// <summary>タグID</summary>
        public string NewsTagId { get; set; }
    }
}
