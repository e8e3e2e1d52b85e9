namespace PriteRex.Logic.ReservationItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetItemDetailBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class GetItemDetailBizProcess : BizProcessParm
    {
        /// <summary>アイテムID</summary>
        public string ID { get; set; }
    }
}
