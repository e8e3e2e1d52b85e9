/*
 * DataList starts empty and has no setter, so an item without reservations yields an empty list
 * rather than null.
 */
namespace PriteRex.Logic.ReservationData
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListDataBizLogic の結果
    /// </summary>
    public class ListDataBizResult : BizResult
    {
        public List<ListDataBizResultElement> DataList { get; } = new List<ListDataBizResultElement>();
    }
}
