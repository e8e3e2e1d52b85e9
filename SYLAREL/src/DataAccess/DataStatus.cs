namespace SYLAREL.DataAccess
{
	/// <summary>
	/// データ状態
	/// </summary>
	public enum DataStatus
	{
		/// <summary>通常状態</summary>
		Normal = 0,

		/// <summary>更新データ(削除)</summary>
		DummyDelete = 1,

		/// <summary>更新データ(処理中)</summary>
		Processing = 2,

		/// <summary>更新データ(有効期限切れ)</summary>
		PeriodPassed = 3,

		/// <summary>更新データ(取消)</summary>
		Cancel = 4,

		/// <summary>更新データ(更新)</summary>
		Updated = 5,
		/// <summary>Available</summary>
		Available,
		/// <summary>Delete</summary>
		Delete,
		/// <summary>Deleted</summary>
		Deleted,
		/// <summary>Enable</summary>
		Enable,
		/// <summary>Modified</summary>
		Modified
	}
}
