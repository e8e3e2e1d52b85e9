namespace PriteRex.Dal.ReservationData
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UpdateStatusDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateStatusDalProcess : FetchProcessParam
    {
        /// <summary>予約番号</summary>
        public string ID { get; set; }
        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
