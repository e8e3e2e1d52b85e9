/*
 * Registers a schedule by copying every field of the parameter, including author, group ID and
 * registration time, into an insert DAL parameter and running one insert, joined to the caller's
 * transaction when one is set. Result is true only when a row was inserted. No new ID is returned,
 * and GetCurrentRegistedBizLogic looks one up from an author and registration time.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 登录日程
    /// </summary>
    public class InsertScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            InsertScheduleBizProcess p = (InsertScheduleBizProcess)param;
            InsertScheduleDalProcess dp = new InsertScheduleDalProcess
            {
                Title = p.Title, Description = p.Description, StartTime = p.StartTime, EndTime = p.EndTime, Type = p.Type,
                RepeatString = p.RepeatString, AuthorID = p.AuthorID, GroupId = p.GroupId, RegistedTime = p.RegistedTime
            };

            InsertScheduleDalFetch df = new InsertScheduleDalFetch();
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
