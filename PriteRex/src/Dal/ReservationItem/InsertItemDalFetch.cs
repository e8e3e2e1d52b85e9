/*
 * Builds an insert of one reservationitem row, taking both the column list and the value array
 * from InsertItemDalProcess so they stay in the same order.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationItem
{
    /// <summary>
    /// 予約アイテムを追加する
    /// </summary>
    public class InsertItemDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            // Fifteen placeholders, one per name in Columns; a new column needs a new placeholder
            // here too.
            UDICommand = "insert into reservationitem (" + InsertItemDalProcess.Columns + ") values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            Parameters = ((InsertItemDalProcess)param).Values();
        }
    }
}
