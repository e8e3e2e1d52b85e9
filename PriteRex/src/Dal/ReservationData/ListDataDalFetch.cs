/*
 * Lists the start and end times of one item's non-cancelled reservations, optionally only those
 * not yet ended, as ListDataDalResultElement values.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationData
{
    /// <summary>
    /// アイテムの予約の期間（キャンセルを除く）
    /// </summary>
    public class ListDataDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListDataDalProcess p = (ListDataDalProcess)param;
            SelectCommand = "select reservationbegin, reservationend from reservationdata where itemid = ? and status <> ?";
            Parameters = new object[] { p.ItemId, DataStatus.Cancel.ToString() };
            // When IsFromNow is set a third ? is appended, so the array is rebuilt with three
            // values to match.
            if (p.IsFromNow)
            {
                SelectCommand += " and reservationend >= ?";
                // DateTime.Now is the local clock when the command is built, and a reservation
                // ending exactly now is still included.
                Parameters = new object[] { p.ItemId, DataStatus.Cancel.ToString(), DateTime.Now };
            }
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                result.Add(new ListDataDalResultElement { ReservationBegin = Convert.ToDateTime(row[0]), ReservationEnd = Convert.ToDateTime(row[1]) });
            }
            return result;
        }
    }
}
