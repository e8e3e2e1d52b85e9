namespace PriteRex.Logic.ReservationData
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// AdminGetReservationBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class AdminGetReservationBizProcess : BizProcessParm
    {
        /// <summary>予約番号</summary>
        public string ReservationNumber { get; set; }
    }
}
