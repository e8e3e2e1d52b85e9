/*
 * Lists everyone's schedules from a start date. Only StartDate is set on the DAL parameter,
 * leaving UserName unset, and the query joins the caller's transaction when one is set. Each row
 * is copied by ListScheduleBizLogic.Fill into a ListAllMemberScheduleBizResultElement, which adds
 * no fields. Result is always true, so no rows give an empty DataList.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 全员的 7 天的日程
    /// </summary>
    public class ListAllMemberScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            ListScheduleDalProcess dp = new ListScheduleDalProcess();
            dp.StartDate = ((ListAllMemberScheduleBizProcess)param).StartDate;

            ListScheduleDalFetch df = new ListScheduleDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            ListAllMemberScheduleBizResult result = new ListAllMemberScheduleBizResult();
            foreach (ListScheduleDalResultElement e in df.SelectExecuteLogic(dp))
            {
                // Fill is generic and returns the subtype it was given, so no cast is needed to
                // add the element to DataList.
                result.DataList.Add(ListScheduleBizLogic.Fill(new ListAllMemberScheduleBizResultElement(), e));
            }
            result.Result = true;
            return result;
        }
        #endregion
    }
}
