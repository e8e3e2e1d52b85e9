/*
 * Holds the int schedule ID whose participants ListScheduleJoinMemberBizLogic lists.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ScheduleJoinMember
{
    /// <summary>
    /// スケジュールの参加者一覧（スケジュールID）
    /// </summary>
    public class ListScheduleJoinMemberBizProcess : BizProcessParm
    {
        public int ScheduleID { get; set; }
    }
}
