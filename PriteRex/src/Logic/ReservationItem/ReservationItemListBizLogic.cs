/*
 * Lists every reservation item as an ID and a Name by running ReservationItemListDalFetch with no
 * parameter, joining the caller's transaction when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationItem;

namespace PriteRex.Logic.ReservationItem
{
    /// <summary>
    /// 予約アイテムの一覧（パラメータなし）
    /// </summary>
    public class ReservationItemListBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ReservationItemListDalFetch fetch = new ReservationItemListDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            ReservationItemListBizResult result = new ReservationItemListBizResult();
            // Only ID and Name are kept. Rows stay in fetch order, and an empty fetch gives an
            // empty list with Result true.
            foreach (ReservationItemListDalResultElement item in fetch.SelectExecuteLogic(null))
            {
                result.DataList.Add(new ReservationItemListBizResultElement { ID = item.ID, Name = item.Name });
            }
            result.Result = true;
            return result;
        }
    }
}
