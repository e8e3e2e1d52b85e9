namespace PriteRex.Logic.ReservationData
{
    using System;

    #region


    using SYLAREL.BusinessLogic;

    #endregion

    /// <summary>
    /// AdminUpdateReservationDataBizLogic用のプロセスパラメータ
    /// </summary>
    public class AdminUpdateBizProcess : BizProcessParm
    {
        #region 予約情報プロパティ

        /// <summary>
        /// 予約開始時間を取得または設定します。
        /// </summary>
        public DateTime ReservationBegin { get; set; }

        /// <summary>
        /// 予約終了時間を取得または設定します。
        /// </summary>
        public DateTime ReservationEnd { get; set; }

        /// <summary>
        /// 予約日を取得または設定します。
        /// </summary>
        public DateTime ReservateDatetime { get; set; }

        /// <summary>
        /// 調整する予約データのIDを取得または設定します。
        /// </summary>
        public string ReservationNumber { get; set; }

        /// <summary>
        /// 予約状態を取得または設定します。
        /// </summary>
        public string Status { get; set; }
        #endregion
    }
}
