/*
 * Carries the int schedule ID and the user name in UesrName, which DeleteJoinedMemberBizLogic
 * passes on.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ScheduleJoinMember
{
    /// <summary>
    /// スケジュールの参加の取りやめ（ID、ユーザ名）
    /// </summary>
    public class DeleteJoinedMemberBizProcess : BizProcessParm
    {
        public int ID { get; set; }

        public string UesrName { get; set; }
    }
}
