namespace PriteRex.Logic.NewsLetter.NewsTags
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListTagsBizLogic の結果
    /// </summary>
    public class ListTagsBizResult : BizResult
    {
        /// <summary>タグ（ID順）</summary>
        public List<ListTagsBizResultElement> DataList { get; } = new List<ListTagsBizResultElement>();
    }
}
