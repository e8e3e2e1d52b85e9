namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// UpdateNewsBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class UpdateNewsBizProcess : BizProcessParm
    {
        /// <summary>ニュースID</summary>
        public string NewsID { get; set; }

        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容（HTML）</summary>
        public string NewsContent { get; set; }

        /// <summary>タグID</summary>
        public string NewsTagId { get; set; }
    }
}
