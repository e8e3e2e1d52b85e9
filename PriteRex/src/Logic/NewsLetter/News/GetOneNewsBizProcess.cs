namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    #region

    /// <summary>
    /// GetOneNewsBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class GetOneNewsBizProcess : BizProcessParm
    {
        /// <summary>
        /// 取得するニュースのIDを取得または設定する。
        /// </summary>
        public string NewsID { get; set; }
    }
}
#endregion
