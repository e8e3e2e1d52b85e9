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
		LicenseInvalidity,
		/// <summary>ALERT</summary>
		ALERT,
		/// <summary>BizException</summary>
		BizException,
		/// <summary>Caution</summary>
		Caution,
		/// <summary>ContrabandInformation</summary>
		ContrabandInformation,
		/// <summary>CriticalError</summary>
		CriticalError,
		/// <summary>DataError</summary>
		DataError,
		/// <summary>ErrorRequestTampering</summary>
		ErrorRequestTampering,
		/// <summary>FatalError</summary>
		FatalError,
		/// <summary>Forbidden</summary>
		Forbidden,
		/// <summary>Security</summary>
		Security = Forbidden,
		/// <summary>Format</summary>
		Format,
		/// <summary>Friendly</summary>
		Friendly,
		/// <summary>Illegal</summary>
		Illegal,
		/// <summary>IllegalAccess</summary>
		IllegalAccess,
		/// <summary>InvalidParameter</summary>
		InvalidParameter,
		/// <summary>Logic</summary>
		Logic,
		/// <summary>NoRetry</summary>
		NoRetry,
		/// <summary>NotMatch</summary>
		NotMatch,
		/// <summary>NotPermit</summary>
		NotPermit,
		/// <summary>Page</summary>
		Page,
		/// <summary>PageDoesNotExist</summary>
		PageDoesNotExist,
		/// <summary>ParameterException</summary>
		ParameterException,
		/// <summary>SecurityError</summary>
		SecurityError,
		/// <summary>StopSystem</summary>
		StopSystem,
		/// <summary>System</summary>
		System,
		/// <summary>SystemError</summary>
		SystemError,
		/// <summary>URLCrack</summary>
		URLCrack,
		/// <summary>UserError</summary>
		UserError
	}
}
