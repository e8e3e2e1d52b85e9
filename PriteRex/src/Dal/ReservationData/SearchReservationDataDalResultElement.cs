/*
 * Holds one row found by SearchReservationDataDalFetch; its properties follow the selected
 * columns, with the three times as DateTime and everything else as strings.
 */
namespace PriteRex.Dal.ReservationData
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// SearchReservationDataDalFetch の結果
    /// </summary>
    public class SearchReservationDataDalResultElement : DalSelectResultElement
    {
        public string ID { get; set; }
        public string ItemID { get; set; }
        /// <summary>
        /// ItemName comes from the left-joined reservationitem table, not from reservationdata.
        /// </summary>
        public string ItemName { get; set; }
        public DateTime ReservationBegin { get; set; }
        public DateTime ReservationEnd { get; set; }
        public DateTime ReservateDatetime { get; set; }
        public string UserName { get; set; }
        public string UserPhone { get; set; }
        public string UserMail { get; set; }
        public string Status { get; set; }
    }
}
