/*
 * Runs a scalar query through a DataAccessProvider created per instance. ScalarExecuteLogic
 * rewrites each non-null public string property of the parameter object with
 * StringUtility.StringEncode. It then calls the subclass's SetScalarCommand so it can set
 * ScalarCommand and Parameters, and passes both to ExecuteScalar. Call JoinTransaction before
 * executing when the query should run inside an existing transaction.
 */
using System;
using System.Reflection;
using SYLAREL.Core;

namespace SYLAREL.DataAccess
{
	// ===========================================================
	/// <summary>
	/// 抽象化されたScalar処理実行用DAL処理
	/// </summary>
	// ===========================================================
	public abstract class DalScalarFetch
	{
		// メンバ変数 =============================================
		private string					scalarCommand_ = "";		// ScalarSQLﾌｧｲﾙ名
		private DataAccessProvider		dap = null;					// DataAccessProvider
		// ﾌﾟﾛﾊﾟﾃｨ ================================================
		public string ScalarCommand{
			get
			{
				return this.scalarCommand_;
			}
			set
			{
				this.scalarCommand_	= value;

				// The value is stored before the check, so an empty command is kept even when the
				// setter throws.
				if(this.scalarCommand_.Equals("")){
					throw new SylarelException(
						CoreResourceMessageKey.E0019, "DalScalarFetch");
				}
			}
		}
		/// <summary>
		/// ScalarCommand の ? に順に渡す値を取得、設定します。
		/// </summary>
		protected object[] Parameters { get; set; } = new object[0];
		/// <summary>
		///  ConnectionString
		/// </summary>
		protected string ConnectionString
		{
			get{
				return this.dap.ConnectionString;
			}
			set{
				this.dap.ConnectionString	= value;

				if(this.dap.ConnectionString.Equals("")){
					throw new SylarelException(
					CoreResourceMessageKey.E0001,
						new string[0]);
				}
			}
		
		}
		// コンストラクタ =========================================
		// ----------------------------------------
		// コンストラクタ
		// ----------------------------------------
		public DalScalarFetch():base()
		{
		
			this.dap							= new DataAccessProvider();
		}
		public Object ScalarExecuteLogic(FetchProcessParam param)
		{
			if(param!=null){
				PropertyInfo[] infos = param.GetType().GetProperties();
				foreach(PropertyInfo info in infos){
					if(info.PropertyType == typeof(string)){
						Object objParam =
							info.GetValue(param, null);
						// Null strings are skipped, and encoded values are written back, so the
						// caller's param object itself is changed.
						if(objParam != null){
							info.SetValue(param, StringUtility.StringEncode((string)objParam), null);
						}
					}
				}
				
			}

			// === 抽象メソッドを介し ===================================
			// 独自実装している、インスタンス固有のプロパティの設定を実行
			SetScalarCommand(param);
			// メインを実行
			if(this.scalarCommand_.Equals("")){
				// The field starts as an empty string, so this stops a subclass that never sets
				// ScalarCommand.
				throw new SylarelException(
					CoreResourceMessageKey.E0019, "DalScalarFetch");
			}
			// Parameters defaults to an empty array, so a command with no placeholders needs no
			// setup.
			return this.dap.ExecuteScalar(this.scalarCommand_, this.Parameters);
		}
		// コミット対象のトランザクションに関連付ける必要がある場合はこいつを利用
		public void JoinTransaction(SylarelTransaction transaction)
		{
			this.dap.JoinTransaction(transaction);
		}
		// =============
		// アブストラクト
		// =============

		// SQL文設定メソッド
		public abstract void SetScalarCommand(FetchProcessParam param);
	}
}
