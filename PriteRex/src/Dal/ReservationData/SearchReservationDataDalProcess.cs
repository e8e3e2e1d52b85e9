namespace PriteRex.Dal.ReservationData
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// SearchReservationDataDalFetch用のプロセスパラメータクラス（空の条件は使わない）
    /// </summary>
    public class SearchReservationDataDalProcess : FetchProcessParam
    {
        /// <summary>予約者名の一部</summary>
        public string UserName { get; set; }
        /// <summary>予約番号</summary>
        public string ReservationNumber { get; set; }
        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
