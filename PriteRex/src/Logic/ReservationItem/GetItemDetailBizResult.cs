/*
 * Every setting is held as text, so numbers and times must be parsed by whoever reads them.
 * DisplayReservationBizLogic parses the same-named fields of GetItemDetailDalResult.
 */
namespace PriteRex.Logic.ReservationItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetItemDetailBizLogic の結果（値の意味は GetItemDetailDalResult）
    /// </summary>
    public class GetItemDetailBizResult : BizResult
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public string ReservationBeginTime { get; set; }
        public string ReservationEndTime { get; set; }
        /// <summary>
        /// For the same-named DAL field, DisplayReservationBizLogic reads the format HH:mm/minutes,
        /// such as 12:00/60.
        /// </summary>
        public string IntervalTime { get; set; }
        public string DatetimeLength { get; set; }
        public string SimultaneousNumber { get; set; }
        /// <summary>
        /// DisplayReservationBizLogic treats an empty value in the DAL field of this name as 7
        /// days.
        /// </summary>
        public string DisplayDateCount { get; set; }
        public string HolidayList { get; set; }
        public string ItemDetail { get; set; }
        public string ImagePath { get; set; }
        public string CanMailNotify { get; set; }
        public string CanRepetition { get; set; }
        public string Order { get; set; }
        public string Permission { get; set; }
    }
}
