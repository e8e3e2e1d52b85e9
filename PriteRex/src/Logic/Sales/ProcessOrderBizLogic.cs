/*
 * Changes one order's status. The text sales ID is converted with Convert.ToInt32, which throws on
 * text that is not numeric, and the status string is passed through unchanged. The update joins
 * the caller's transaction when one is set, and Result is true only when at least one row changes,
 * so an unknown ID yields false.
 */
namespace PriteRex.Logic.Sales
{
    using System;
    using PriteRex.Dal.Sales;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 注文の状態を変える
    /// </summary>
    public class ProcessOrderBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ProcessOrderBizProcess bp = (ProcessOrderBizProcess)param;
            ProcessOrderDalProcess dp = new ProcessOrderDalProcess();
            dp.SalesID = Convert.ToInt32(bp.SalesID);
            dp.Status = bp.Status;

            DalUdiFetch fetch = new ProcessOrderDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
