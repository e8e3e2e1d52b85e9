/*
 * Cancels a schedule by changing its status rather than removing the row. The text ID is converted
 * with Convert.ToInt32, which throws on text that is not numeric, and one status update runs,
 * joined to the caller's transaction when one is set. Result is true only when a row was updated.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 取消日程（状态 Delete）
    /// </summary>
    public class DeleteScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            ScheduleDetailDalProcess dp = new ScheduleDetailDalProcess();
            dp.ID = Convert.ToInt32(((DeleteScheduleBizProcess)param).ID);
            // RevivalScheduleBizLogic writes DataStatus.Modified through the same fetch, which
            // reverses this.
            dp.Status = DataStatus.Delete.ToString();

            UpdateScheduleStatusDalFetch df = new UpdateScheduleStatusDalFetch();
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
