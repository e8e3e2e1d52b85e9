using System;
using System.Data;
using System.Data.Odbc;
using System.Web;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// ODBCトランザクションクラス
	/// (OdbcTransaction は System.Data.Odbc の名前なので、この名前にしています)
	/// </summary>
	public class OdbcSylarelTransaction : ISylarelTransaction
	{
		#region インスタンス変数

		/// <summary>
		/// ODBCのトランザクションのインスタンス
		/// </summary>
		private OdbcTransaction transaction_;

		/// <summary>
		/// ODBCのコネクションのインスタンス
		/// </summary>
		private OdbcConnection connection_ = null;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// トランザクションを拾いデータベースのコネクションをオープンする
		/// </summary>
		public OdbcSylarelTransaction()
		{
			this.connection_ = new OdbcConnection( OdbcConnectString.ConnectionString );
			connection_.Open();
			this.transaction_ = connection_.BeginTransaction();
			closeAtEndRequest();
		}

		/// <summary>
		/// トランザクションを拾いデータベースのコネクションをオープンする
		/// </summary>
		/// <param name="isolationLevel">トランザクションのIsolationLevel</param>
		public OdbcSylarelTransaction( IsolationLevel isolationLevel )
		{
			this.connection_ = new OdbcConnection( OdbcConnectString.ConnectionString );
			connection_.Open();
			this.transaction_ = connection_.BeginTransaction( isolationLevel );
			closeAtEndRequest();
		}

		#endregion

		#region メソッド

		/// <summary>
		/// トランザクションのGetterメソッド
		/// </summary>
		/// <returns>ODBCのトランザクションインスタンス</returns>
		public System.Data.Common.DbTransaction GetTransaction()
		{
			return this.transaction_;
		}

		/// <summary>
		/// コミットを行う
		/// </summary>
		public void Commit()
		{
			this.transaction_.Commit();
			this.connection_.Close();
		}

		/// <summary>
		/// 要求の終わりにコネクションをクローズする
		/// </summary>
		private void closeAtEndRequest()
		{
			// Pages never roll back: an exception or a return before Commit leaves the transaction
			// open, and SQLite takes one writer at a time. Closing the connection when the request
			// ends rolls back what was not committed (after Commit it is already closed).
			HttpContext context = HttpContext.Current;
			if ( context == null || context.ApplicationInstance == null )
			{
				return;
			}
			HttpApplication application = context.ApplicationInstance;
			EventHandler handler = null;
			handler = delegate
			{
				application.EndRequest -= handler;
				this.connection_.Close();
			};
			application.EndRequest += handler;
		}

		#endregion
	}
}
