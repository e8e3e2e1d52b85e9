namespace PriteRex.Logic.NewsLetter.News
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListNewsBizLogic の結果
    /// </summary>
    public class ListNewsBizResult : BizResult
    {
        /// <summary>タグ名</summary>
        public string TagName { get; set; }

        /// <summary>タグの公開中のニュースの件数</summary>
        public int TotalPostCount { get; set; }

        /// <summary>このページのニュース（ListNewsBizResultElement）</summary>
        public List<BizResultElement> DataList { get; } = new List<BizResultElement>();
    }
}
