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
		/// 日時の範囲が重なるかどうか
		/// </summary>
		public bool HasRangeDateIntersection( RangeDateTime other )
		{
			return this.Begin < other.End && other.Begin < this.End;
		}

		/// <summary>
		/// 時刻の範囲が重なるかどうか（日付は見ない）
		/// </summary>
		public bool HasRangeTimeIntersection( RangeDateTime other )
		{
			return this.Begin.TimeOfDay < other.End.TimeOfDay && other.Begin.TimeOfDay < this.End.TimeOfDay;
		}
		#endregion
	}
}
