/*
 * Looks up the ID of the schedule a user registered at a given time. The user name goes into
 * AuthorID and the time into RegistedTime of an insert-schedule DAL parameter, and a scalar query
 * runs, joined to the caller's transaction when one is set. Its value is stored unconverted in
 * ResultData.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 用户在登录时刻登录的日程的 ID（ResultData）
    /// </summary>
    public class GetCurrentRegistedBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            InsertScheduleDalProcess dp = new InsertScheduleDalProcess();
            dp.AuthorID = ((GetCurrentRegistedBizProcess)param).UserName;
            dp.RegistedTime = ((GetCurrentRegistedBizProcess)param).RegistedTime;

            GetCurrentRegistedDalFetch df = new GetCurrentRegistedDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            result.ResultData = df.ScalarExecuteLogic(dp);
            // Result is false only when the query returns null, and callers must cast ResultData
            // themselves.
            result.Result = result.ResultData != null;
            return result;
        }
        #endregion
    }
}
