namespace PriteRex.Logic.ReservationItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ReservationSettingBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class ReservationSettingBizProcess : BizProcessParm
    {
        /// <summary>予約で画像認証を使うかどうか</summary>
        public bool IsReservationUseVerifyImage { get; set; }
    }
}
