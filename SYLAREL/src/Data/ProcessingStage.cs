namespace SYLAREL.Data
{
	/// <summary>
	/// 処理工程を表す列挙型
	/// </summary>
	public enum ProcessingStage
	{
		/// <summary>処理中</summary>
		Processing = 1,

		/// <summary>処理済</summary>
		Processed,

		/// <summary>未処理</summary>
		NotProcessedYet,

		/// <summary>取消済</summary>
		Cancel,

		/// <summary>処理承認済</summary>
		Approval
	}
}
