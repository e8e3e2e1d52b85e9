/*
 * Result type for a reservation search that declares no members of its own.
 */
using SYLAREL.DataAccess;
using SYLAREL.Core;

namespace PriteRex.Dal.ReservationData
{
    public class SearchReservationDataDalResult : DalSelectResult
    {
        #region 构造函数
        public SearchReservationDataDalResult()
        { }
        #endregion
    }
}
