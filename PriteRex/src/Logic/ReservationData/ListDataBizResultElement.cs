/*
 * One reservation's begin and end, copied unchanged by ListDataBizLogic from a
 * ListDataDalResultElement row.
 */
namespace PriteRex.Logic.ReservationData
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListDataBizLogic の一件
    /// </summary>
    public class ListDataBizResultElement : BizResultElement
    {
        public DateTime ReservationBegin { get; set; }
        public DateTime ReservationEnd { get; set; }
    }
}
