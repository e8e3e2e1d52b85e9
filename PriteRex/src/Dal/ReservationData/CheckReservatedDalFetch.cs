/*
 * Counts the non-cancelled reservations of one item that start at exactly the given time, as a
 * scalar.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationData
{
    /// <summary>
    /// アイテムの、その開始日時の予約の件数（キャンセルを除く）
    /// </summary>
    public class CheckReservatedDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            CheckReservatedDalProcess p = (CheckReservatedDalProcess)param;
            ScalarCommand = "select count(*) from reservationdata where itemid = ? and reservationbegin = ? and status <> ?";
            // Rows are excluded when their status equals the name of DataStatus.Cancel.
            Parameters = new object[] { p.ItemID, p.ReservatedDateTime, DataStatus.Cancel.ToString() };
        }
    }
}
