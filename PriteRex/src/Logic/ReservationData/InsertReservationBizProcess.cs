/*
 * Values that InsertReservationBizLogic copies one by one into InsertReservationDalProcess.
 * SearchReservationDataBizLogic shows only the begin for any end in year 9999, which is the year
 * of DateTime.MaxValue.
 */
namespace PriteRex.Logic.ReservationData
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertReservationBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class InsertReservationBizProcess : BizProcessParm
    {
        public string ItemID { get; set; }
        /// <summary>予約の開始</summary>
        public DateTime ReservationBegin { get; set; }
        /// <summary>予約の終了（終了のない単位では DateTime.MaxValue）</summary>
        public DateTime ReservationEnd { get; set; }
        /// <summary>予約した日時</summary>
        public DateTime ReservateDatetime { get; set; }
        public string UserName { get; set; }
        public string UserPhone { get; set; }
        public string UserMail { get; set; }
    }
}
