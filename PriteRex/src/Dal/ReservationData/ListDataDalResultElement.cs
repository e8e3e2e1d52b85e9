/*
 * Holds one reservation period read by ListDataDalFetch; both times come from Convert.ToDateTime
 * on the row values.
 */
namespace PriteRex.Dal.ReservationData
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListDataDalFetch の結果
    /// </summary>
    public class ListDataDalResultElement : DalSelectResultElement
    {
        public DateTime ReservationBegin { get; set; }
        public DateTime ReservationEnd { get; set; }
    }
}
