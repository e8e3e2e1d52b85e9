/*
 * Builds the data for an item's booking page. The item settings are read through
 * GetItemDetailDalFetch and copied into DisplayReservationBizResult. Then the selectable days from
 * tomorrow onward are listed and three DataTables are filled. With Unit -2, every day goes into
 * both the start table and the end table as a date-range choice. With units 0 and 1, the start
 * table gets one row per day and time slot, made by times. Any other unit leaves both time tables
 * empty, and only DateList is filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex.Dal.ReservationItem;

namespace PriteRex.Logic.ReservationItem
{
    /// <summary>
    /// 予約ページの表示：明日から表示日数の日のうち休日でない日と、単位に応じた時刻
    /// 時刻は開始時刻から終了時刻まで長さ（分）ごと、休憩時間（HH:mm/分）に重なるものを除く
    /// </summary>
    public class DisplayReservationBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetItemDetailDalFetch fetch = new GetItemDetailDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            GetItemDetailDalResult item = (GetItemDetailDalResult)fetch.SelectExecuteLogic(new GetItemDetailDalProcess { ID = ((DisplayReservationBizProcess)param).ItemId });

            DisplayReservationBizResult result = new DisplayReservationBizResult();
            result.ItemName = item.Name;
            result.ItemDetails = item.ItemDetail;
            result.Unit = Convert.ToInt32(item.Unit);
            result.SimultaneousNumber = Convert.ToInt32(item.SimultaneousNumber);
            result.DatetimeLength = string.IsNullOrEmpty(item.DatetimeLength) ? 0 : Convert.ToInt32(item.DatetimeLength);
            result.HolidayList = item.HolidayList;

            // An empty DisplayDateCount defaults to 7 days; a count of 0 or less gives no days at
            // all.
            int dayCount = string.IsNullOrEmpty(item.DisplayDateCount) ? 7 : Convert.ToInt32(item.DisplayDateCount);
            CycleDatetime holiday = string.IsNullOrEmpty(item.HolidayList) ? null : CycleDatetime.Parse(item.HolidayList);
            List<DateTime> dates = new List<DateTime>();
            // Because i starts at 1, today is never offered. Days that CycleDatetime.Compare
            // matches against the parsed holiday list are dropped.
            for (int i = 1; i <= dayCount; i++)
            {
                DateTime date = DateTime.Today.AddDays(i);
                if (holiday == null || !CycleDatetime.Compare(date, holiday))
                    dates.Add(date);
            }

            result.DateList = table("Date", "DateValue");
            result.BeginTimeList = table("Date", "Start", "StartValue");
            result.EndTimeList = table("End", "EndValue");
            foreach (DateTime date in dates)
            {
                string text = date.ToString("yyyy/MM/dd") + " (" + DatetimeUtil.ToCultureWeekDay(date, null) + ")";
                string value = date.ToString("yyyy/MM/dd");
                result.DateList.Rows.Add(text, value);
                // For date ranges, Date and StartValue both hold the plain date, so these rows
                // follow the Date column layout of the time-slot rows.
                if (result.Unit == -2)
                {
                    result.BeginTimeList.Rows.Add(value, text, value);
                    result.EndTimeList.Rows.Add(text, value);
                }
            }

            if (result.Unit == 0 || result.Unit == 1)
            {
                // Unit 1 slots last DatetimeLength minutes. Unit 0 passes a length of 0, so each
                // slot is a single instant and only starts strictly inside the break are dropped.
                List<string> slots = times(item, result.Unit == 1 ? result.DatetimeLength : 0);
                foreach (DateTime date in dates)
                    foreach (string time in slots)
                        result.BeginTimeList.Rows.Add(date.ToString("yyyy/MM/dd"), time, time);
            }
            result.Result = true;
            return result;
        }

        /// <summary>
        /// 開始から終了まで長さごとの時刻（length は一回の予約の長さ、全時刻単位では 0）
        /// </summary>
        private static List<string> times(GetItemDetailDalResult item, int length)
        {
            TimeSpan begin = DateTime.Parse(item.ReservationBeginTime).TimeOfDay;
            TimeSpan end = DateTime.Parse(item.ReservationEndTime).TimeOfDay;
            // The step is DatetimeLength minutes but never less than 1, so a length of 0 still
            // moves the loop forward.
            TimeSpan step = TimeSpan.FromMinutes(Math.Max(1, Convert.ToInt32(item.DatetimeLength)));
            TimeSpan breakBegin = TimeSpan.Zero, breakEnd = TimeSpan.Zero;
            if (!string.IsNullOrEmpty(item.IntervalTime))
            {
                // IntervalTime is read as a start time and a number of minutes; for example,
                // 12:00/60 gives a break from 12:00 to 13:00. Without it, both bounds stay zero
                // and no slot is excluded.
                string[] interval = StringUtility.SpiltString(item.IntervalTime, "/");
                breakBegin = TimeSpan.Parse(interval[0]);
                breakEnd = breakBegin + TimeSpan.FromMinutes(Convert.ToInt32(interval[1]));
            }

            List<string> list = new List<string>();
            // Example with hours 10:00 to 15:00, a length and step of 60 and a break of 12:00/60.
            // The slots 10:00 and 11:00 pass, 12:00 overlaps the break, and 13:00 and 14:00 pass.
            // A slot at 15:00 would end at 16:00, so the loop stops there.
            for (TimeSpan t = begin; t + TimeSpan.FromMinutes(length) <= end; t += step)
            {
                // A slot is dropped only when it starts before the break ends and ends after the
                // break begins, so a slot that merely touches either edge is kept.
                if (!(t < breakEnd && t + TimeSpan.FromMinutes(length) > breakBegin))
                    list.Add(t.ToString(@"hh\:mm"));
            }
            return list;
        }

        /// <summary>
        /// Columns added by name alone get type string, and Rows.Add fills them in the order the
        /// names are given here.
        /// </summary>
        private static DataTable table(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }
    }
}
