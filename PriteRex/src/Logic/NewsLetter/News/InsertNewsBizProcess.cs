namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertNewsBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class InsertNewsBizProcess : BizProcessParm
    {
        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容（HTML）</summary>
        public string NewsContent { get; set; }

        /// <summary>タグID</summary>
        public string NewsTag { get; set; }

        /// <summary>登録日時</summary>
        public string RegDatetime { get; set; }
    }
}
