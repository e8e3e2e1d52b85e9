/*
 * Returns the largest reservation id as a scalar; the parameter is not read.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationData
{
    /// <summary>
    /// 最後に追加された予約の番号（追加と同じトランザクションで呼ぶ）
    /// </summary>
    public class GetCurrentReservationDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            // An empty table yields SQL NULL.
            ScalarCommand = "select max(id) from reservationdata";
        }
    }
}
