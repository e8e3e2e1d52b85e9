/*
 * Returns as ResultData the scalar that CheckReservatedDalFetch gives for an item and a start
 * date-time, joining the caller's transaction if one is set.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationData;

namespace PriteRex.Logic.ReservationData
{
    /// <summary>
    /// アイテムの、その開始日時の予約の件数（ResultData）
    /// </summary>
    public class CheckReservatedBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            CheckReservatedBizProcess p = (CheckReservatedBizProcess)param;
            CheckReservatedDalFetch fetch = new CheckReservatedDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // Convert.ToDateTime parses with the current culture. A null string becomes
            // DateTime.MinValue, and unparsable text throws FormatException.
            return new BizResult { Result = true, ResultData = fetch.ScalarExecuteLogic(new CheckReservatedDalProcess { ItemID = p.ItemID, ReservatedDateTime = Convert.ToDateTime(p.ReservatedDateTime) }) };
        }
    }
}
