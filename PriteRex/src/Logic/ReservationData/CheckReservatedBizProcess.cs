/*
 * The start text must parse under Convert.ToDateTime in the current culture, because
 * CheckReservatedBizLogic converts it that way.
 */
namespace PriteRex.Logic.ReservationData
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// CheckReservatedBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class CheckReservatedBizProcess : BizProcessParm
    {
        public string ItemID { get; set; }
        /// <summary>予約の開始日時（日付、または日付と時刻）</summary>
        public string ReservatedDateTime { get; set; }
    }
}
