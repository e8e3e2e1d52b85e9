/*
 * Carries the item id and the exact start time that CheckReservatedDalFetch compares against
 * reservationbegin for its count.
 */
namespace PriteRex.Dal.ReservationData
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// CheckReservatedDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class CheckReservatedDalProcess : FetchProcessParam
    {
        public string ItemID { get; set; }
        /// <summary>予約の開始</summary>
        public DateTime ReservatedDateTime { get; set; }
    }
}
