namespace PriteRex.Logic.ReservationData
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// AdminUpdateStatusBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class AdminUpdateStatusBizProcess : BizProcessParm
    {
        /// <summary>予約番号</summary>
        public string ID { get; set; }
        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
