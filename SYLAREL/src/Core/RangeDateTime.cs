/*
 * Holds a begin and end instant, set once in the constructor, and tests whether another range
 * overlaps it, either by calendar day or by exact time.
 */
using System;

namespace SYLAREL.Core
{
	/// <summary>
	/// 開始と終了のある日時の範囲
	/// </summary>
	public class RangeDateTime
	{
		#region プロパティ
		/// <summary>開始日時</summary>
		public DateTime Begin { get; private set; }

		/// <summary>終了日時</summary>
		public DateTime End { get; private set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="begin">開始日時</param>
		/// <param name="end">終了日時</param>
		public RangeDateTime( DateTime begin, DateTime end )
		{
			this.Begin = begin;
			this.End = end;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 日付の範囲が重なるかどうか（日単位、両端の日を含む）
		/// </summary>
		public bool HasRangeDateIntersection( RangeDateTime other )
		{
			// Comparing the date parts with <= makes ranges that touch on one day overlap: 1st–3rd
			// and 3rd–5th give true.
			return this.Begin.Date <= other.End.Date && other.Begin.Date <= this.End.Date;
		}

		/// <summary>
		/// 日時の範囲が重なるかどうか（終了時刻に始まる範囲とは重ならない）
		/// </summary>
		public bool HasRangeTimeIntersection( RangeDateTime other )
		{
			// Strict < means a range ending at 10:00 and one starting at 10:00 do not overlap.
			return this.Begin < other.End && other.Begin < this.End;
		}
		#endregion
	}
}
