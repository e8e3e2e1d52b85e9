namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 表示するニュース
    /// </summary>
    public class ListNewsForDisplayBizResultElement : BizResultElement
    {
        /// <summary>ニュースID</summary>
        public string NewsID { get; set; }

        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容（エンコード済み）</summary>
        public string NewsContent { get; set; }

        /// <summary>登録日時</summary>
        public string RegDatetime { get; set; }
    }
}
