/*
 * Builds a delete of the reservationitem row with the given id, reading the id from a
 * GetItemDetailDalProcess.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationItem
{
    /// <summary>
    /// 予約アイテムを削除する（ID は GetItemDetailDalProcess）
    /// </summary>
    public class DeleteItemDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from reservationitem where id = ?";
            // Any other parameter type throws InvalidCastException at this cast.
            Parameters = new object[] { ((GetItemDetailDalProcess)param).ID };
        }
    }
}
