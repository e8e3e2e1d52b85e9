/*
 * Changes one reservation's status by passing ID and Status to UpdateStatusDalFetch, joining the
 * caller's transaction when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationData;

namespace PriteRex.Logic.ReservationData
{
    /// <summary>
    /// 予約の状態を変える
    /// </summary>
    public class AdminUpdateStatusBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            AdminUpdateStatusBizProcess p = (AdminUpdateStatusBizProcess)param;
            UpdateStatusDalFetch fetch = new UpdateStatusDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The count that UDIExecuteLogic returns is not read, so Result is true even when no
            // row carries that ID.
            fetch.UDIExecuteLogic(new UpdateStatusDalProcess { ID = p.ID, Status = p.Status });
            return new BizResult { Result = true };
        }
    }
}
