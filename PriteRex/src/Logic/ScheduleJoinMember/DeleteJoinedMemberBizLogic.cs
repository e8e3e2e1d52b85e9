/*
 * Removes a user from a schedule's participants, the reverse of JoinScheduleBizLogic. The int
 * schedule ID and the user name taken from UesrName go into a DAL parameter, and one write runs,
 * joined to the caller's transaction when one is set. Result is true only when at least one row
 * changes.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ScheduleJoinMember;

namespace PriteRex.Logic.ScheduleJoinMember
{
    /// <summary>
    /// 用户从日程的参加者中退出
    /// </summary>
    public class DeleteJoinedMemberBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            DeleteJoinedMemberDalProcess dp = new DeleteJoinedMemberDalProcess();
            dp.ID = ((DeleteJoinedMemberBizProcess)param).ID;
            dp.UesrName = ((DeleteJoinedMemberBizProcess)param).UesrName;

            DeleteJoinedMemberDalFetch df = new DeleteJoinedMemberDalFetch();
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
