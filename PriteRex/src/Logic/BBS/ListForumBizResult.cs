/*
 * Holds the forum list in a list that is created with the object and exposed through a getter
 * only.
 */
namespace PriteRex.Logic.BBS
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// フォーラムの一覧
    /// </summary>
    public class ListForumBizResult : BizResult
    {
        /// <summary>
        /// The list is readonly and initialized here, so DataList is never null; callers can add to
        /// it but cannot replace it.
        /// </summary>
        private readonly List<ListForumBizResultElement> dataList_ = new List<ListForumBizResultElement>();

        /// <summary>フォーラム（作成順）</summary>
        public List<ListForumBizResultElement> DataList
        {
            get { return dataList_; }
        }
    }
}
