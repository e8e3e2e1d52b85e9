/*
 * Carries one page of thread elements plus the forum's total thread count. The list order is the
 * order in which ListPostThreadBizLogic adds the rows.
 */
namespace PriteRex.Logic.PostThread
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// フォーラムのスレッドの1ページ
    /// </summary>
    public class ListPostThreadBizResult : BizResult
    {
        /// <summary>
        /// The list is created with the result and is readonly, and DataList has only a getter.
        /// Callers therefore fill this same list and cannot replace it.
        /// </summary>
        private readonly List<ListPostThreadBizResultElement> dataList_ = new List<ListPostThreadBizResultElement>();

        /// <summary>スレッド（新しい順）</summary>
        public List<ListPostThreadBizResultElement> DataList
        {
            get { return dataList_; }
        }

        /// <summary>フォーラムのスレッドの数</summary>
        public int TotalThreadCount { get; set; }
    }
}
