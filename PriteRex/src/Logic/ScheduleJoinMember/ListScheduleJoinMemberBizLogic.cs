/*
 * Lists a schedule's participants. ScheduleID is placed in the ID of a JoinScheduleDalProcess, and
 * the member query runs, joined to the caller's transaction when one is set. Each row is typed as
 * a ListGroupUsersDalResultElement and contributes only its user name and nickname to DataList.
 * Result is always true, so a schedule with no participants gives an empty list.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.GroupInfo;
using PriteRex.Dal.ScheduleJoinMember;

namespace PriteRex.Logic.ScheduleJoinMember
{
    /// <summary>
    /// 日程的参加者一览
    /// </summary>
    public class ListScheduleJoinMemberBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            JoinScheduleDalProcess dp = new JoinScheduleDalProcess();
            dp.ID = ((ListScheduleJoinMemberBizProcess)param).ScheduleID;

            ListScheduleJoinMemberDalFetch df = new ListScheduleJoinMemberDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            ListScheduleJoinMemberBizResult result = new ListScheduleJoinMemberBizResult();
            foreach (ListGroupUsersDalResultElement user in df.SelectExecuteLogic(dp))
            {
                ListScheduleJoinMemberBizResultElement element = new ListScheduleJoinMemberBizResultElement();
                element.UserName = user.UserName;
                element.FriendlyName = user.FriendlyName;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
        #endregion
    }
}
