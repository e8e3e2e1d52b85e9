/*
 * Result of ListScheduleJoinMemberBizLogic, which appends one element per participant to DataList.
 * The list is created with the object and has no setter, so it is never null.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ScheduleJoinMember
{
    /// <summary>
    /// スケジュールの参加者一覧
    /// </summary>
    public class ListScheduleJoinMemberBizResult : BizResult
    {
        private readonly List<ListScheduleJoinMemberBizResultElement> dataList_ = new List<ListScheduleJoinMemberBizResultElement>();

        public List<ListScheduleJoinMemberBizResultElement> DataList
        {
            get { return dataList_; }
        }

    }
}
