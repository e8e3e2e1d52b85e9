namespace SYLAREL.UI
{
	/// <summary>
	/// コントロールの入力検証モードです。
	/// </summary>
	public enum ControlValidateMode
	{
		/// <summary>検証なし</summary>
		NoLimited = 0,

		/// <summary>Email</summary>
		Email = 1,

		/// <summary>アルファベットのみ</summary>
		Alpha,

		/// <summary>数字のみ</summary>
		Figure,

		/// <summary>符号付数字のみ</summary>
		Numerical,

		/// <summary>入力日付のみ</summary>
		Date,

		/// <summary>通貨値のみ</summary>
		Currency,
		/// <summary>自由入力</summary>
		FreeInput,
		/// <summary>整数のみ</summary>
		Integer,
		/// <summary>自然数のみ</summary>
		NaturialNumber,
		/// <summary>必須の整数</summary>
		RequiredInteger
	}
}
