namespace SYLAREL.UI
{
	/// <summary>
	/// 入力検証の結果です。
	/// </summary>
	public class ValidateResult
	{
		/// <summary>検証に通ったかどうか</summary>
		public bool IsPassed { get; set; }

		/// <summary>エラーメッセージ</summary>
		public string ErrorMessage { get; set; }
	}
}
