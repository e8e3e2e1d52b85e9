/*
 * Lists the begin and end of an item's reservations. ItemId and IsFromNow go unchanged to
 * ListDataDalFetch, and each row is copied into ListDataBizResult.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationData;

namespace PriteRex.Logic.ReservationData
{
    /// <summary>
    /// アイテムの予約の期間（キャンセルを除く）
    /// </summary>
    public class ListDataBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListDataBizProcess p = (ListDataBizProcess)param;
            ListDataDalFetch fetch = new ListDataDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            ListDataBizResult result = new ListDataBizResult();
            // Rows are copied in the order the fetch yields them, with no sorting or merging. An
            // empty fetch still returns an empty list with Result true.
            foreach (ListDataDalResultElement row in fetch.SelectExecuteLogic(new ListDataDalProcess { ItemId = p.ItemId, IsFromNow = p.IsFromNow }))
            {
                result.DataList.Add(new ListDataBizResultElement { ReservationBegin = row.ReservationBegin, ReservationEnd = row.ReservationEnd });
            }
            result.Result = true;
            return result;
        }
    }
}
