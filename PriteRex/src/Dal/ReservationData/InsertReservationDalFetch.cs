/*
 * Inserts one reservation from an InsertReservationDalProcess, with its status always set to the
 * name of DataStatus.Normal rather than taken from the caller.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationData
{
    /// <summary>
    /// 予約を追加する（状態は未処理 Normal）
    /// </summary>
    public class InsertReservationDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertReservationDalProcess p = (InsertReservationDalProcess)param;
            UDICommand = "insert into reservationdata (itemid, reservationbegin, reservationend, reservatedatetime, username, userphone, usermail, status) values (?, ?, ?, ?, ?, ?, ?, ?)";
            // The eight values match the eight columns in order, with status last.
            Parameters = new object[] { p.ItemID, p.ReservationBegin, p.ReservationEnd, p.ReservateDatetime, p.UserName, p.UserPhone, p.UserMail, DataStatus.Normal.ToString() };
        }
    }
}
