namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ニュース一覧の1行
    /// </summary>
    public class ListNewsBizResultElement : BizResultElement
    {
        /// <summary>ニュースID</summary>
        public string NewsID { get; set; }

        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>登録日時</summary>
        public string RegDatetime { get; set; }
    }
}
