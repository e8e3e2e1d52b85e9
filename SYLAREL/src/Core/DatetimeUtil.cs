/*
 * Small date helpers: comparing only the date or only the time-of-day part, and numbering weeks in
 * a month as seven-day blocks from the 1st. They also map Sunday from 0 to 7 and return a
 * culture's abbreviated day name.
 */
using System;
using System.Globalization;

namespace SYLAREL.Core
{
	/// <summary>
	/// 日時の操作
	/// </summary>
	public static class DatetimeUtil
	{
		/// <summary>
		/// 日付部分だけを比較する（-1, 0, 1）
		/// </summary>
		public static int ComparerDate( DateTime x, DateTime y )
		{
			return x.Date.CompareTo( y.Date );
		}

		/// <summary>
		/// 時刻部分だけを比較する（-1, 0, 1）
		/// </summary>
		public static int ComparerTime( DateTime x, DateTime y )
		{
			return x.TimeOfDay.CompareTo( y.TimeOfDay );
		}

		/// <summary>
		/// 月の第何週目かを返す（1から）
		/// </summary>
		public static int GetWeekNumber( DateTime datetime )
		{
			// Weeks are counted from day 1, not by calendar rows: day 7 gives 6/7+1 = 1, day 8
			// gives 2, day 29 gives 5.
			return ( datetime.Day - 1 ) / 7 + 1;
		}

		/// <summary>
		/// 曜日番号を月曜日始まり（月曜日=1、日曜日=7）に変換する
		/// </summary>
		/// <param name="dayOfWeek">DayOfWeekの番号（日曜日=0）</param>
		public static int WeekDayAsia( int dayOfWeek )
		{
			// Only 0 changes: Monday stays 1 and Sunday becomes 7.
			return dayOfWeek == 0 ? 7 : dayOfWeek;
		}

		/// <summary>
		/// カルチャーの曜日名（省略形）を返す
		/// </summary>
		public static string ToCultureWeekDay( DateTime datetime, CultureInfo culture )
		{
			return ( culture ?? CultureInfo.CurrentUICulture ).DateTimeFormat.GetAbbreviatedDayName( datetime.DayOfWeek );
		}
	}
}
