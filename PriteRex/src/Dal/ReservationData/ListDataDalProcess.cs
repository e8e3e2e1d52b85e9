/*
 * Chooses the item and whether ListDataDalFetch drops reservations that ended before the current
 * time.
 */
namespace PriteRex.Dal.ReservationData
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListDataDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ListDataDalProcess : FetchProcessParam
    {
        public string ItemId { get; set; }
        /// <summary>終わっていない予約だけ</summary>
        public bool IsFromNow { get; set; }
    }
}
