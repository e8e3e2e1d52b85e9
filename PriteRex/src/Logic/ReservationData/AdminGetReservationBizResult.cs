/*
 * A flat copy of one search row, filled by AdminGetReservationBizLogic. When nothing is found, the
 * strings stay null and ReservateRegDate stays DateTime.MinValue.
 */
namespace PriteRex.Logic.ReservationData
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// AdminGetReservationBizLogic の結果（予約がなければ Result は false）
    /// </summary>
    public class AdminGetReservationBizResult : BizResult
    {
        /// <summary>
        /// Holds the row's ID, because SearchReservationDataBizLogic fills ReservationNumber from
        /// ID.
        /// </summary>
        public string ReservationNumber { get; set; }
        public string ItemName { get; set; }
        /// <summary>予約の期間</summary>
        public string ReservateDatetime { get; set; }
        /// <summary>予約した日時</summary>
        public DateTime ReservateRegDate { get; set; }
        public string UserName { get; set; }
        public string UserPhone { get; set; }
        public string UserMail { get; set; }
        public string Status { get; set; }
    }
}
