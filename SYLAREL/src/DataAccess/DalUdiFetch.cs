/*
 * Base for insert, update and delete commands. UDIExecuteLogic HTML-encodes every non-null public
 * string property of the parameter object in place. It then has the subclass set UDICommand and
 * Parameters through SetUDICommand, and runs the command through a DataAccessProvider, returning
 * the affected row count. Calling JoinTransaction first makes that provider run on the given
 * transaction.
 */
using System;
using System.Reflection;
using SYLAREL.Core;

namespace SYLAREL.DataAccess
{
	// ===========================================================
	/// <summary>
	/// 抽象化されたINSERT/UPDATE/DELETE処理実行用DAL処理
	/// </summary>
	// ===========================================================
	public abstract class DalUdiFetch
	{
		// メンバ変数 =============================================
		private string					udiCommand_ = "";			// SQLコマンド
		private DataAccessProvider		dap = null;					// DataAccessProvider

		// ﾌﾟﾛﾊﾟﾃｨ ================================================
		/// <summary>
		/// SQLコマンドを取得、設定します。
		/// </summary>
		public string UDICommand
		{
			get
			{
				return this.udiCommand_;
			}
			set
			{
				this.udiCommand_ = value;
				if ( this.udiCommand_.Equals( "" ) )
				{
					throw new SylarelException(
						CoreResourceMessageKey.E0019, "DalUdiFetch" );
				}
			}
		}

		/// <summary>
		/// SQLコマンドの ? に順に渡す値を取得、設定します。
		/// </summary>
		protected object[] Parameters { get; set; } = new object[0];

		// コンストラクタ =========================================
		public DalUdiFetch() : base()
		{
			this.dap = new DataAccessProvider();
		}

		/// <summary>
		/// INSERT/UPDATE/DELETE処理を実行します。
		/// </summary>
		/// <param name="param">Fetch処理用パラメータ</param>
		/// <returns>影響を受けた行数</returns>
		public int UDIExecuteLogic( FetchProcessParam param )
		{
			if ( param != null )
			{
				// 文字型のプロパティをエンコードする
				foreach ( PropertyInfo info in param.GetType().GetProperties() )
				{
					// Only properties declared as string are encoded. The parameter object itself
					// is changed, so reusing it encodes again: & becomes &amp; on the first call
					// and &amp;amp; on the second.
					if ( info.PropertyType == typeof( string ) )
					{
						Object objParam = info.GetValue( param, null );
						if ( objParam != null )
						{
							info.SetValue( param, StringUtility.StringEncode( (string)objParam ), null );
						}
					}
				}
			}
			// 抽象メソッド
			SetUDICommand( param );
			// A subclass that never assigns UDICommand leaves the initial empty string, which is
			// rejected here before any database call.
			if ( this.udiCommand_.Equals( "" ) )
			{
				throw new SylarelException(
					CoreResourceMessageKey.E0019, "DalUdiFetch" );
			}
			// Parameters starts as an empty array, so a command without ? placeholders needs no
			// parameter setup.
			return this.dap.ExecuteNonQuery( this.udiCommand_, this.Parameters );
		}

		/// <summary>
		/// トランザクション管理配下に入ります。
		/// </summary>
		/// <param name="transaction">外部トランザクション</param>
		public void JoinTransaction( SylarelTransaction transaction )
		{
			// Must be called before UDIExecuteLogic to take effect on that execution.
			this.dap.JoinTransaction( transaction );
		}

		// =============
		// アブストラクト
		// =============
		/// <summary>
		/// SQLコマンドを設定します。
		/// </summary>
		/// <param name="param">Fetch処理用パラメータ</param>
		public abstract void SetUDICommand( FetchProcessParam param );
	}
}
