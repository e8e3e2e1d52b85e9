/*
 * Builds a parameterized update that sets the status column of one reservationdata row, matched by
 * id, from an UpdateStatusDalProcess.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationData
{
    /// <summary>
    /// 予約の状態を変える
    /// </summary>
    public class UpdateStatusDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateStatusDalProcess p = (UpdateStatusDalProcess)param;
            UDICommand = "update reservationdata set status = ? where id = ?";
            // Values follow placeholder order: status first, then id.
            Parameters = new object[] { p.Status, p.ID };
        }
    }
}
