using System.Data;
using System.Data.Odbc;
using System.Web;
using System.Web.UI;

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
			closeAtUnload();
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
			closeAtUnload();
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
		/// ページのアンロードでコネクションをクローズする
		/// </summary>
		private void closeAtUnload()
		{
			// Pages seldom roll back: an exception or a return before Commit leaves the transaction
			// open, and SQLite takes one writer at a time. A page unloads after an exception too;
			// closing the connection then rolls back what was not committed (after Commit it is
			// already closed).
			Page page = HttpContext.Current == null ? null : HttpContext.Current.CurrentHandler as Page;
			if ( page != null )
			{
				page.Unload += delegate { this.connection_.Close(); };
			}
		}

		#endregion
	}
}
