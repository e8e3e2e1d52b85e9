/*
 * Each instance opens its own SqlConnection with the shared connection string and starts a
 * transaction on it, optionally at a given isolation level. Callers attach commands to the
 * DbTransaction from GetTransaction, then call Commit, which commits and closes the connection.
 */
using System.Data;
using System.Data.SqlClient;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// SQL Serverトランザクションクラス
	/// </summary>
	public class SqlServerTransaction : ISylarelTransaction
	{
		#region インスタンス変数

		/// <summary>
		/// SqlClientのトランザクションのインスタンス
		/// </summary>
		private SqlTransaction transaction_;

		/// <summary>
		/// SqlClientのコネクションのインスタンス
		/// </summary>
		private SqlConnection connection_ = null;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// トランザクションを拾いデータベースのコネクションをオープンする
		/// </summary>
		public SqlServerTransaction()
		{
			// The connection string getter throws SylarelException when the string is unset,
			// before any connection object exists.
			this.connection_ = new SqlConnection( SqlServerConnectString.ConnectionString );
			connection_.Open();
			// BeginTransaction requires an open connection, so Open must come first.
			this.transaction_ = connection_.BeginTransaction();
		}

		/// <summary>
		/// トランザクションを拾いデータベースのコネクションをオープンする
		/// </summary>
		/// <param name="isolationLevel">トランザクションのIsolationLevel</param>
		public SqlServerTransaction( IsolationLevel isolationLevel )
		{
			this.connection_ = new SqlConnection( SqlServerConnectString.ConnectionString );
			connection_.Open();
			this.transaction_ = connection_.BeginTransaction( isolationLevel );
		}

		#endregion

		#region メソッド

		/// <summary>
		/// トランザクションのGetterメソッド
		/// </summary>
		/// <returns>SqlClientのトランザクションインスタンス</returns>
		public System.Data.Common.DbTransaction GetTransaction()
		{
			return this.transaction_;
		}

		/// <summary>
		/// コミットを行う
		/// </summary>
		public void Commit()
		{
			// Commit must run before Close, because closing a connection with a pending
			// transaction rolls that transaction back.
			this.transaction_.Commit();
			this.connection_.Close();
		}

		#endregion
	}
}
