/*
 * Result of ListAllMemberScheduleBizLogic, which appends its rows to DataList.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 全員の7日間のスケジュール
    /// </summary>
    public class ListAllMemberScheduleBizResult : BizResult
    {
        /// <summary>
        /// The list is created with the object and exposed without a setter, so it is never null
        /// and callers only add to it or read it.
        /// </summary>
        private readonly List<ListAllMemberScheduleBizResultElement> dataList_ = new List<ListAllMemberScheduleBizResultElement>();

        public List<ListAllMemberScheduleBizResultElement> DataList
        {
            get { return dataList_; }
        }

    }
}
