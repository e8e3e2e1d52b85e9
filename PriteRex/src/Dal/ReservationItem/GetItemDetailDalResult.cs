/*
 * Holds one reservation item as read by GetItemDetailDalFetch. Every value, including numbers and
 * flags, is kept as the raw text of its column, so callers parse them themselves.
 */
namespace PriteRex.Dal.ReservationItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetItemDetailDalFetch の結果（アイテムがなければ各値は null）
    /// </summary>
    public class GetItemDetailDalResult : DalSelectResult
    {
        public string ID { get; set; }
        public string Name { get; set; }
        /// <summary>単位：-1 日付、-2 期間、0 全時刻、1 時刻（長さ付き）</summary>
        public string Unit { get; set; }
        public string ReservationBeginTime { get; set; }
        public string ReservationEndTime { get; set; }
        /// <summary>休憩時間（HH:mm/分）</summary>
        public string IntervalTime { get; set; }
        /// <summary>一回の長さ（時刻単位は分、期間単位は最長日数）</summary>
        public string DatetimeLength { get; set; }
        /// <summary>同時予約可能数</summary>
        public string SimultaneousNumber { get; set; }
        /// <summary>表示日数</summary>
        public string DisplayDateCount { get; set; }
        /// <summary>休日（CycleDatetime の文字列）</summary>
        public string HolidayList { get; set; }
        public string ItemDetail { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Flag columns stay text and are not parsed to bool here.
        /// </summary>
        public string CanMailNotify { get; set; }
        public string CanRepetition { get; set; }
        /// <summary>
        /// Filled from the itemorder column.
        /// </summary>
        public string Order { get; set; }
        public string Permission { get; set; }
    }
}
