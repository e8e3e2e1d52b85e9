/*
 * Carries the fifteen editable values of a reservation item and turns them into the column list
 * and parameter array used by the insert and, through UpdateItemDalProcess, by the update. Values
 * and Columns are matched by position, so their shared order is what both SQL builders rely on.
 */
namespace PriteRex.Dal.ReservationItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertItemDalFetch用のプロセスパラメータクラス（値は GetItemDetailDalResult と同じ）
    /// </summary>
    public class InsertItemDalProcess : FetchProcessParam
    {
        public string Name { get; set; }
        public string Unit { get; set; }
        public string ReservationBeginTime { get; set; }
        public string ReservationEndTime { get; set; }
        public string IntervalTime { get; set; }
        public string DatetimeLength { get; set; }
        public string SimultaneousNumber { get; set; }
        public string DisplayDateCount { get; set; }
        public string HolidayList { get; set; }
        public string ItemDetail { get; set; }
        public string ImagePath { get; set; }
        public string CanMailNotify { get; set; }
        public string CanRepetition { get; set; }
        /// <summary>
        /// Written to the itemorder column.
        /// </summary>
        public string Order { get; set; }
        public string Permission { get; set; }

        /// <summary>
        /// 列の順の値
        /// </summary>
        internal object[] Values()
        {
            // The item id is not included; UpdateItemDalFetch appends it after these values.
            return new object[] { Name, Unit, ReservationBeginTime, ReservationEndTime, IntervalTime, DatetimeLength, SimultaneousNumber,
                DisplayDateCount, HolidayList, ItemDetail, ImagePath, CanMailNotify, CanRepetition, Order, Permission };
        }

        /// <summary>列名（Values の順）</summary>
        internal const string Columns = "name, unit, reservationbegintime, reservationendtime, intervaltime, datetimelength, simultaneousnumber, "
            + "displaydatecount, holidaylist, itemdetail, imagepath, canmailnotify, canrepetition, itemorder, permission";
    }
}
