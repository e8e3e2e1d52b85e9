/*
 * Opens an OLE DB connection with the Access connection string and begins a transaction on it as
 * soon as an instance is created, optionally at a given isolation level. GetTransaction hands that
 * transaction to code that runs commands, and Commit commits it and then closes the connection, so
 * one instance covers one unit of work.
 */
using System.Data;
using System.Data.OleDb;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// Accessトランザクションクラス
	/// </summary>
	public class AccessTransaction : ISylarelTransaction
	{
		#region インスタンス変数

		/// <summary>
		/// OleDbのトランザクションのインスタンス
		/// </summary>
		private OleDbTransaction transaction_;

		/// <summary>
		/// OleDbのコネクションのインスタンス
		/// </summary>
		private OleDbConnection connection_ = null;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// トランザクションを拾いデータベースのコネクションをオープンする
		/// </summary>
		public AccessTransaction()
		{
			this.connection_ = new OleDbConnection( AccessConnectString.ConnectionString );
			connection_.Open();
			this.transaction_ = connection_.BeginTransaction();
		}

		/// <summary>
		/// トランザクションを拾いデータベースのコネクションをオープンする
		/// </summary>
		/// <param name="isolationLevel">トランザクションのIsolationLevel</param>
		public AccessTransaction( IsolationLevel isolationLevel )
		{
			this.connection_ = new OleDbConnection( AccessConnectString.ConnectionString );
			connection_.Open();
			this.transaction_ = connection_.BeginTransaction( isolationLevel );
		}

		#endregion

		#region メソッド

		/// <summary>
		/// トランザクションのGetterメソッド
		/// </summary>
		/// <returns>OleDbのトランザクションインスタンス</returns>
		public System.Data.Common.DbTransaction GetTransaction()
		{
			// Returned as the DbTransaction base type; its connection is the one opened in the
			// constructor.
			return this.transaction_;
		}

		/// <summary>
		/// コミットを行う
		/// </summary>
		public void Commit()
		{
			this.transaction_.Commit();
			// Close runs only after Commit succeeds; if Commit throws, the connection is still
			// open.
			this.connection_.Close();
		}

		#endregion
	}
}
