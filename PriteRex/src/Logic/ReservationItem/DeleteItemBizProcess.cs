namespace PriteRex.Logic.ReservationItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DeleteItemBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class DeleteItemBizProcess : BizProcessParm
    {
        /// <summary>アイテムID</summary>
        public string ID { get; set; }
    }
}
