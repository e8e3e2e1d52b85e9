/*
 * Holds the posts of one thread, in the order OneThreadBizLogic adds them from its select fetch.
 */
namespace PriteRex.Logic.PostThread
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// スレッドの投稿
    /// </summary>
    public class OneThreadBizResult : BizResult
    {
        /// <summary>
        /// The list is readonly and created with the result. Callers add through DataList but
        /// cannot swap in another list.
        /// </summary>
        private readonly List<OneThreadBizResultElement> dataList_ = new List<OneThreadBizResultElement>();

        /// <summary>最初の投稿、続いて返信</summary>
        public List<OneThreadBizResultElement> DataList
        {
            get { return dataList_; }
        }
    }
}
