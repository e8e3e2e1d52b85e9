namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListNewsForDisplayBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class ListNewsForDisplayBizProcess : BizProcessParm
    {
        /// <summary>タグID</summary>
        public int TagID { get; set; }

        /// <summary>最新の何件（0は全件）</summary>
        public int SelectCount { get; set; }
    }
}
