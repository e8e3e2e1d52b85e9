namespace PriteRex.Dal.ReservationItem
{
    /// <summary>
    /// UpdateItemDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateItemDalProcess : InsertItemDalProcess
    {
        /// <summary>アイテムID</summary>
        public string ID { get; set; }
    }
}
