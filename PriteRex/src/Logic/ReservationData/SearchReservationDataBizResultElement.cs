namespace PriteRex.Logic.ReservationData
{
    using System;

    using SYLAREL.BusinessLogic;

    #region


    #endregion

    /// <summary>
    /// SearchReservationDataBizLogic用のビジネスロジック結果格納値クラス
    /// </summary>
    public class SearchReservationDataBizResultElement : BizResultElement
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// ItemID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// ItemName
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// ReservateDatetime
        /// </summary>
        public string ReservateDatetime { get; set; }

        /// <summary>
        /// ReservateRegDate
        /// </summary>
        public DateTime ReservateRegDate { get; set; }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// UserPhone
        /// </summary>
        public string UserPhone { get; set; }

        /// <summary>
        /// UserMail
        /// </summary>
        public string UserMail { get; set; }

        /// <summary>
        /// ReservationNumber
        /// </summary>
        public string ReservationNumber { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public string Status { get; set; }
    }
}
