/*
 * DataList is created empty and has no setter, so callers such as AdminGetReservationBizLogic can
 * loop over it without a null check.
 */
namespace PriteRex.Logic.ReservationData
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// SearchReservationDataBizLogic の結果
    /// </summary>
    public class SearchReservationDataBizResult : BizResult
    {
        public List<SearchReservationDataBizResultElement> DataList { get; } = new List<SearchReservationDataBizResultElement>();
    }
}
