namespace PriteRex.Logic.ReservationItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DisplayReservationBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class DisplayReservationBizProcess : BizProcessParm
    {
        /// <summary>アイテムID</summary>
        public string ItemId { get; set; }
    }
}
