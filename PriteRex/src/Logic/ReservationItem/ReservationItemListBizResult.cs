/*
 * DataList is created empty and has no setter, so a site with no items yields an empty list rather
 * than null.
 */
namespace PriteRex.Logic.ReservationItem
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ReservationItemListBizLogic の結果
    /// </summary>
    public class ReservationItemListBizResult : BizResult
    {
        public List<ReservationItemListBizResultElement> DataList { get; } = new List<ReservationItemListBizResultElement>();
    }
}
