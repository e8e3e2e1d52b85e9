namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DeleteNewsBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class DeleteNewsBizProcess : BizProcessParm
    {
        /// <summary>削除するニュースのID</summary>
        public string NewsID { get; set; }
    }
}
