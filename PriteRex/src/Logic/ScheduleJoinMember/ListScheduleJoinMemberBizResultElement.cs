/*
 * Holds one participant row: a user name and a friendly name, returned as a business result
 * element.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ScheduleJoinMember
{
    /// <summary>
    /// 参加者の1行
    /// </summary>
    public class ListScheduleJoinMemberBizResultElement : BizResultElement
    {
        public string UserName { get; set; }

        public string FriendlyName { get; set; }
    }
}
