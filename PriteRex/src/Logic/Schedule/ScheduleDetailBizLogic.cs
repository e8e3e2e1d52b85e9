/*
 * Reads one schedule's full detail by int ID, including its description, the author's nickname and
 * the last update time. The query joins the caller's transaction when one is set. Each returned
 * row overwrites the result's fields and sets Result true, so with several rows the last one wins.
 * With none, no field is copied and Result is never set to true.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 日程的详细（没有的时候 Result 是 false）
    /// </summary>
    public class ScheduleDetailBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            ScheduleDetailDalProcess dp = new ScheduleDetailDalProcess();
            dp.ID = ((ScheduleDetailBizProcess)param).ID;

            ScheduleDetailDalFetch df = new ScheduleDetailDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            ScheduleDetailBizResult result = new ScheduleDetailBizResult();
            foreach (ScheduleDetailDalResultElement d in df.SelectExecuteLogic(dp))
            {
                result.Title = d.Title;
                result.Description = d.Description;
                result.StartTime = d.StartTime;
                result.EndTime = d.EndTime;
                result.Type = d.Type;
                result.RepeatString = d.RepeatString;
                result.AuthorID = d.AuthorID;
                result.FriendlyName = d.FriendlyName;
                result.Status = d.Status;
                result.LastUpdateTime = d.LastUpdateTime;
                result.Result = true;
            }
            return result;
        }
        #endregion
    }
}
