/*
 * Adds a user to a schedule's participants. The int schedule ID and the user name go into a DAL
 * parameter, and one write runs, joined to the caller's transaction when one is set. Result is
 * true only when at least one row changes, and DeleteJoinedMemberBizLogic does the reverse.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ScheduleJoinMember;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 用户参加日程
    /// </summary>
    public class JoinScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            JoinScheduleDalProcess dp = new JoinScheduleDalProcess();
            dp.ID = ((JoinScheduleBizProcess)param).ID;
            dp.UserName = ((JoinScheduleBizProcess)param).UserName;

            JoinScheduleDalFetch df = new JoinScheduleDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
