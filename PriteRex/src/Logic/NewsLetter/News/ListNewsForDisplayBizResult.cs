namespace PriteRex.Logic.NewsLetter.News
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListNewsForDisplayBizLogic の結果
    /// </summary>
    public class ListNewsForDisplayBizResult : BizResult
    {
        /// <summary>タグ名</summary>
        public string TagName { get; set; }

        /// <summary>タグの公開中のニュースの件数</summary>
        public int TotalPostCount { get; set; }

        /// <summary>最新のニュース</summary>
        public List<ListNewsForDisplayBizResultElement> DataList { get; } = new List<ListNewsForDisplayBizResultElement>();
    }
}
