/*
 * Restores a cancelled schedule by writing the DataStatus.Modified name through the same status
 * update that DeleteScheduleBizLogic uses. The text ID is converted with Convert.ToInt32, which
 * throws on text that is not numeric. The update joins the caller's transaction when one is set,
 * and Result is true only when a row was updated.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 恢复取消的日程（状态 Modified）
    /// </summary>
    public class RevivalScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            ScheduleDetailDalProcess dp = new ScheduleDetailDalProcess();
            dp.ID = Convert.ToInt32(((RevivalScheduleBizProcess)param).ID);
            dp.Status = DataStatus.Modified.ToString();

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
