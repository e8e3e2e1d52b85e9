namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// NewsSettingBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class NewsSettingBizProcess : BizProcessParm
    {
        /// <summary>1ページのニュース件数</summary>
        public int NewsCountInPage { get; set; }
    }
}
