/*
 * Changes a schedule's title, description, times, type and repeat string. These values and the ID,
 * converted with Convert.ToInt32, go into an InsertScheduleDalProcess, which is reused as the
 * update's parameter, and one update runs, joined to the caller's transaction when one is set.
 * Author, group and registration time are left unset, and Result is true only when a row changed.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 变更日程（状态 Modified）
    /// </summary>
    public class UpdateScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            UpdateScheduleBizProcess p = (UpdateScheduleBizProcess)param;
            InsertScheduleDalProcess dp = new InsertScheduleDalProcess
            {
                ID = Convert.ToInt32(p.ID), Title = p.Title, Description = p.Description, StartTime = p.StartTime, EndTime = p.EndTime,
                Type = p.Type, RepeatString = p.RepeatString
            };

            UpdateScheduleDalFetch df = new UpdateScheduleDalFetch();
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
