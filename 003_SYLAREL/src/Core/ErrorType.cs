namespace SYLAREL.Core
{
	/// <summary>
	/// エラーの種類を定義します。
	/// </summary>
	public enum ErrorType
	{
		/// <summary>内部エラー</summary>
		Internal = 0,

		/// <summary>一般エラー</summary>
		Generic,

		/// <summary>アクセス拒否</summary>
		AccessDenied,

		/// <summary>侵入試行</summary>
		IntrusionAttempt,

		/// <summary>処理エラー</summary>
		OperationError,

		/// <summary>時間切れ</summary>
		TimeOut,
		
		/// <summary>ライセンス不正</summary>
		LicenseInvalidity
	}
}
