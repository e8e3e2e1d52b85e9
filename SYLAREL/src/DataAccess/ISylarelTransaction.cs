using System.Data.Common;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// トランザクション管理用
	/// </summary>
	interface ISylarelTransaction
	{
		/// <summary>
		/// DB別トランザクションを返します。
		/// </summary>
		/// <returns>DB別トランザクション</returns>
		DbTransaction GetTransaction();

		/// <summary>
		/// Commit処理を行います。
		/// </summary>
		void Commit();
	}
}
