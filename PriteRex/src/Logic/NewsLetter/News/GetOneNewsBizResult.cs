namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetOneNewsBizLogic の結果（ニュースがなければ Result は false）
    /// </summary>
    public class GetOneNewsBizResult : BizResult
    {
        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容（エンコード済み）</summary>
        public string NewsContent { get; set; }

        /// <summary>登録日時</summary>
        public string RegDatetime { get; set; }

        /// <summary>タグID</summary>
        public string NewsTagId { get; set; }
    }
}
