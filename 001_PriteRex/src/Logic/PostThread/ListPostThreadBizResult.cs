namespace PriteRex.Logic.PostThread
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListPostThreadBizLogic の結果
    /// </summary>
    public class ListPostThreadBizResult : BizResult
    {
        /// <summary>このページのスレッド（新しい順）</summary>
        public List<ListPostThreadBizResultElement> DataList { get; } = new List<ListPostThreadBizResultElement>();

        /// <summary>フォーラムのスレッド数</summary>
        public int TotalThreadCount { get; set; }
    }
}
