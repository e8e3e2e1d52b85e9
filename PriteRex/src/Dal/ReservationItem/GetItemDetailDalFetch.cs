/*
 * Fetches one reservationitem row by id and copies its sixteen columns, each as a string, into a
 * GetItemDetailDalResult. SetSelectCommand fixes the column order and SelectResultProcessing reads
 * the values back by the same positions, so the two must change together.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationItem
{
    /// <summary>
    /// IDの予約アイテムを取得する
    /// </summary>
    public class GetItemDetailDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // Positions 0 to 15 in this list are the row indexes used below; itemorder is read
            // into the Order property.
            SelectCommand = "select id, name, unit, reservationbegintime, reservationendtime, intervaltime, datetimelength, simultaneousnumber, displaydatecount, "
                + "holidaylist, itemdetail, imagepath, canmailnotify, canrepetition, itemorder, permission from reservationitem where id = ?";
            Parameters = new object[] { ((GetItemDetailDalProcess)param).ID };
        }

        /// <summary>
        /// If no row matches, the loop never runs and every property stays null; if several rows
        /// came back, each pass overwrites the same object and the last row wins.
        /// </summary>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            GetItemDetailDalResult result = new GetItemDetailDalResult();
            foreach (Row row in dataContainer.Rows)
            {
                result.ID = row[0].ToString();
                result.Name = row[1].ToString();
                result.Unit = row[2].ToString();
                result.ReservationBeginTime = row[3].ToString();
                result.ReservationEndTime = row[4].ToString();
                result.IntervalTime = row[5].ToString();
                result.DatetimeLength = row[6].ToString();
                result.SimultaneousNumber = row[7].ToString();
                result.DisplayDateCount = row[8].ToString();
                result.HolidayList = row[9].ToString();
                result.ItemDetail = row[10].ToString();
                result.ImagePath = row[11].ToString();
                result.CanMailNotify = row[12].ToString();
                result.CanRepetition = row[13].ToString();
                result.Order = row[14].ToString();
                result.Permission = row[15].ToString();
            }
            return result;
        }
    }
}
