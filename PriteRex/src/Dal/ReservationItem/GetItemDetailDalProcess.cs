namespace PriteRex.Dal.ReservationItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetItemDetailDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class GetItemDetailDalProcess : FetchProcessParam
    {
        /// <summary>アイテムID</summary>
        public string ID { get; set; }
    }
}
