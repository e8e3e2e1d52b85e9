/*
 * Describes a recurring date pattern made of a month, a day of the month, a week number and a
 * weekday, where any field that is not positive acts as a wildcard. Compare checks a DateTime
 * against each positive field in turn and uses DatetimeUtil for the week number and the weekday.
 * Parse and ParseListFormat rebuild instances from the month/day/week/weekday text that ToString
 * produces, with ';' between the entries of a list. The value -2/-1/-1/-1 marks an unset pattern:
 * Compare never matches it, and both the four-argument constructor and Parse reject it, along with
 * any text in which StringUtility.CountSomeString finds '-1' three or more times.
 */
#region using
using System;
using System.Collections.Generic;
using SYLAREL.Core;

using System.Xml.Serialization;
#endregion

namespace SYLAREL.Core
{
	/// <summary>
	/// ZXR日時クラス 
	/// </summary>
	[Serializable]
	public class CycleDatetime
	{
		#region フィールド

		/// <summary>
		/// 初期値の文字列表記
		/// </summary>
		public const String InitStringValue = "-2/-1/-1/-1";

		/// <summary>
		/// 月インデックス
		/// </summary>
		private int month;

		/// <summary>
		/// 日にちインデックス
		/// </summary>
		private int day;

		/// <summary>
		/// 週インデックス
		/// </summary>
		private int week;

		/// <summary>
		/// 曜日インデックス
		/// </summary>
		private int weekDay;

		#endregion

		#region プロパティ

		/// <summary>
		/// 月プロパティ
		/// </summary>
		public int Month
		{
			get{ return this.month; }
			set{ this.month = value; }
		}

		/// <summary>
		/// 日にちプロパティ
		/// </summary>
		public int Day
		{
			get{ return this.day; }
			set{ this.day = value; }
		}

		/// <summary>
		/// 週プロパティ
		/// </summary>
		public int Week
		{
			get{ return this.week; }
			set{ this.week = value; }
		}

		/// <summary>
		/// 曜日プロパティ
		/// </summary>
		public int WeekDay
		{
			get{ return this.weekDay; }
			set{ this.weekDay = value; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CycleDatetime()
		{}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <param name="week">週</param>
		/// <param name="weekDay">曜日</param>
		public CycleDatetime( int month, int day, int week, int weekDay )
		{
			this.Month = month;
			this.Day = day;
			this.Week = week;
			this.WeekDay = weekDay;

			// Built exactly like ToString so it can be compared with InitStringValue; example:
			// (-2,-1,-1,-1) throws E0074, while (-1,-1,-1,5), which also holds three '-1', throws
			// E0075.
			String designatedValue = this.Month + "/" + this.Day + "/" + this.Week + "/" + this.WeekDay;
			
			if ( StringUtility.CountSomeString( designatedValue, "-1" ) >= 3 )
			{
				if ( designatedValue.Equals( CycleDatetime.InitStringValue ) )
				{
					throw new SylarelException( CoreResourceMessageKey.E0074 );
				}
				else
				{
					throw new SylarelException( CoreResourceMessageKey.E0075 );
				}
			}
		}

		#endregion

		#region 比較メソッド

		/// <summary>
		/// ZXR日時と指定された日時を比較する
		/// </summary>
		/// <param name="datetime">比較対象日時</param>
		/// <param name="sylarelDatetime">ZXR日時クラス</param>
		/// <returns>比較結果</returns>
		public static bool Compare( DateTime datetime, CycleDatetime sylarelDatetime )
		{
			// The test compares text, so a pattern whose setters were given Month -2 and -1 for
			// the other three fields is also treated as unset.
			if ( sylarelDatetime.ToString().Equals( CycleDatetime.InitStringValue ) )
			{
				return false;
			}

			// Each check runs only for a positive field. Example: 0/15/0/0 matches the 15th of
			// every month, and a default-constructed 0/0/0/0 skips every check and matches any
			// date.
			if ( sylarelDatetime.Month > 0 )
			{
				if ( datetime.Month != sylarelDatetime.Month )
				{
					return false;
				}
			}

			if ( sylarelDatetime.Day > 0 )
			{
				if ( datetime.Day != sylarelDatetime.Day )
				{
					return false;
				}
			}

			// Week and WeekDay are both checked independently, as in the instance Compare.
			if ( sylarelDatetime.Week > 0 )
			{
				if ( sylarelDatetime.Week != DatetimeUtil.GetWeekNumber( datetime ) )
				{
					return false;
				}
			}

			if ( sylarelDatetime.WeekDay > 0 )
			{
				// Convert.ToInt32 on DayOfWeek gives 0 for Sunday through 6 for Saturday, and
				// WeekDayAsia converts that number before it is compared with WeekDay.
				if ( sylarelDatetime.WeekDay != DatetimeUtil.WeekDayAsia( Convert.ToInt32( datetime.DayOfWeek ) ) )
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// ZXR日時と指定された日時を比較する
		/// </summary>
		/// <param name="datetime">比較対象日時</param>
		/// <returns>比較結果</returns>
		public bool Compare( DateTime datetime )
		{

			// Uses the same rules as the static overload, applied to this instance's fields.
			if ( this.ToString().Equals( CycleDatetime.InitStringValue ) )
			{
				return false;
			}

			if ( this.Month > 0 )
			{
				if ( datetime.Month != this.Month )
				{
					return false;
				}
			}

			if ( this.Day > 0 )
			{
				if ( datetime.Day != this.Day )
				{
					return false;
				}
			}

			if ( this.Week > 0 )
			{
				if ( this.Week != DatetimeUtil.GetWeekNumber( datetime ) )
				{
					return false;
				}
			}

			if ( this.WeekDay > 0 )
			{
				if ( this.WeekDay != DatetimeUtil.WeekDayAsia( Convert.ToInt32( datetime.DayOfWeek ) ) )
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region plainStringInfoFormatからインスタンスを作成

		/// <summary>
		/// 文字列からZXR日時のインスタンスを作成する
		/// </summary>
		/// <param name="datetime">日時</param>
		/// <returns>ZXR日時のインスタンス</returns>
		public static CycleDatetime Parse( String datetime )
		{
			if ( String.IsNullOrEmpty( datetime ) )
			{
				throw new SylarelException( CoreResourceMessageKey.E0064 );
			}
			
			// The count runs on the raw text before splitting, so it covers all four parts at
			// once.
			if ( StringUtility.CountSomeString( datetime, "-1" ) >= 3 )
			{
				if ( datetime.Equals( CycleDatetime.InitStringValue ) )
				{
					throw new SylarelException( CoreResourceMessageKey.E0074 );
				}
				else
				{
					throw new SylarelException( CoreResourceMessageKey.E0075 );
				}
			}

			// The first four parts must be integers: fewer than four parts make the indexing throw
			// IndexOutOfRangeException, and a non-numeric part makes int.Parse throw
			// FormatException. The constructor's checks are not repeated here beyond the '-1' test
			// above.
			String[] spilt = StringUtility.SpiltString( datetime, "/" );

			CycleDatetime returnDatetime = new CycleDatetime();
			returnDatetime.Month = int.Parse( spilt[ 0 ] );
			returnDatetime.Day = int.Parse( spilt[ 1 ] );
			returnDatetime.Week = int.Parse( spilt[ 2 ] );
			returnDatetime.WeekDay = int.Parse( spilt[ 3 ] );

			return returnDatetime;
		}

		/// <summary>
		/// ;区切りの文字列からZXR日時リストを作成する
		/// </summary>
		/// <param name="datetimeList">plainStringのZXR日時リスト</param>
		/// <returns>ZXR日時リスト</returns>
		public static List<CycleDatetime> ParseListFormat( String datetimeList )
		{
			// Every entry goes through Parse, so any entry that Parse rejects aborts the whole
			// list with that entry's exception.
			String[] datetimeStrings = StringUtility.SpiltString( datetimeList, ";" );
			List<CycleDatetime> datetimeClassList = new List<CycleDatetime>();

			foreach( String datetime in datetimeStrings )
			{
				datetimeClassList.Add( CycleDatetime.Parse( datetime ) );
			}
			
			return datetimeClassList;
		}

		#endregion

		#region ToString

		/// <summary>
		/// 文字列変換
		/// </summary>
		/// <returns>文字列</returns>
		public override String ToString()
		{
			// Produces the format that Parse reads back; for example Month 4, Day 0, Week 2,
			// WeekDay 3 gives "4/0/2/3".
			return this.Month + "/" + this.Day + "/" + this.Week + "/" + this.WeekDay;
		}

		#endregion
	}
}
