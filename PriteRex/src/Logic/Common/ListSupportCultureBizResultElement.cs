namespace PriteRex.Logic.Common
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ページのあるカルチャー
    /// </summary>
    public class ListSupportCultureBizResultElement : BizResultElement
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }
    }
}
