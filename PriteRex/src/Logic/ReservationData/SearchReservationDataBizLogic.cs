/*
 * Searches reservations by user name, number and status through SearchReservationDataDalFetch.
 * Each row becomes a SearchReservationDataBizResultElement whose ReservateDatetime is a display
 * string of the period. The helpers period and format build that string. Times at exact midnight
 * print as a date only, and an end in year 9999 is left out. AdminGetReservationBizLogic calls
 * this search with only the number set.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationData;

namespace PriteRex.Logic.ReservationData
{
    /// <summary>
    /// 予約を検索する。ReservateDatetime は予約の期間の文字列、ReservateRegDate は予約した日時
    /// </summary>
    public class SearchReservationDataBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SearchReservationDataBizProcess p = (SearchReservationDataBizProcess)param;
            SearchReservationDataDalFetch fetch = new SearchReservationDataDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            SearchReservationDataBizResult result = new SearchReservationDataBizResult();
            // The three criteria go to the data layer as given, so null values are passed through
            // unchanged.
            foreach (SearchReservationDataDalResultElement row in fetch.SelectExecuteLogic(
                new SearchReservationDataDalProcess { UserName = p.UserName, ReservationNumber = p.ReservationNumber, Status = p.Status }))
            {
                // ID and ReservationNumber are both filled from row.ID, while the row's
                // ReservateDatetime moves to ReservateRegDate.
                result.DataList.Add(new SearchReservationDataBizResultElement
                {
                    ID = row.ID, ReservationNumber = row.ID, ItemID = row.ItemID, ItemName = row.ItemName,
                    ReservateDatetime = period(row.ReservationBegin, row.ReservationEnd), ReservateRegDate = row.ReservateDatetime,
                    UserName = row.UserName, UserPhone = row.UserPhone, UserMail = row.UserMail, Status = row.Status
                });
            }
            result.Result = true;
            return result;
        }

        /// <summary>
        /// 期間の文字列（時刻が 0:00 なら日付だけ、終了のない予約は開始だけ）
        /// </summary>
        private static string period(DateTime begin, DateTime end)
        {
            string text = format(begin);
            // Only the year is compared, so any end in year 9999, including DateTime.MaxValue,
            // counts as open-ended and only the begin is printed.
            if (end.Year < DateTime.MaxValue.Year)
                text += " - " + format(end);
            return text;
        }

        private static string format(DateTime datetime)
        {
            // An exact midnight prints as yyyy/MM/dd; any other time adds HH:mm. For example, a
            // 10:30 begin with a midnight end gives "date 10:30 - date". The '/' in the format is
            // the current culture's date separator.
            return datetime.ToString(datetime.TimeOfDay == TimeSpan.Zero ? "yyyy/MM/dd" : "yyyy/MM/dd HH:mm");
        }
    }
}
