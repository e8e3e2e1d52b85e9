/*
 * Deletes a reservation item by ID through DeleteItemDalFetch, joining the caller's transaction
 * when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationItem;

namespace PriteRex.Logic.ReservationItem
{
    /// <summary>
    /// 予約アイテムを削除する
    /// </summary>
    public class DeleteItemBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteItemDalFetch fetch = new DeleteItemDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The ID travels to the delete fetch inside a GetItemDetailDalProcess.
            fetch.UDIExecuteLogic(new GetItemDetailDalProcess { ID = ((DeleteItemBizProcess)param).ID });
            // Result is true however many rows the delete affects.
            return new BizResult { Result = true };
        }
    }
}
