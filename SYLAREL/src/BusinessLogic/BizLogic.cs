#region using

using System;
using SYLAREL.Core;

using SYLAREL.DataAccess;
#endregion

namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// ビジネスロジックの抽象クラス
	/// </summary>
	/// <remarks>リモート用スーパークラス</remarks>
	[TransparentProxy]
	public abstract class BizLogic : System.ContextBoundObject
	{

		#region フィールド

		private SylarelTransaction sylarelTransaction;

		#endregion

		#region プロパティ

		/// <summary>
		/// トランザクションプロパティ
		/// </summary>
		public SylarelTransaction SylarelTransaction
		{
			get{ return this.sylarelTransaction; }
			set{ this.sylarelTransaction = value; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BizLogic()
		{
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="userPrincipal">ユーザー情報</param>
		public BizLogic( UserPrincipal userPrincipal )
		{	
			// Stores the user on the current client context, so later code on that context sees
			// this user.
			ClientInfoContext.Current.UserPrincipal = userPrincipal;
		}

		#endregion

		#region ビズロジ実行メソッド

		/// <summary>
		/// 業務ロジック実行メソッド
		/// </summary>
		/// <param name="param">引数群</param>
		/// <returns>コマンド実行結果</returns>
		public BizResult Execute( BizProcessParm param )
		{
			// Public entry point; subclasses supply the work in BusinessLogicExecute.
			return BusinessLogicExecute( param );
		}

		/// <summary>
		/// ビジネスロジックの抽象メソッド
		/// </summary>
		/// <param name="param">引数群</param>
		/// <returns>コマンド実行結果</returns>
		protected abstract BizResult BusinessLogicExecute( BizProcessParm param );

		#endregion

		#region トランザクション参加メソッド

		/// <summary>
		/// トランザクションを管理しているインスタンスから
		/// 呼ばれるメソッド
		/// </summary>
		/// <param name="transaction">トランザクション</param>
		public void JoinTransaction( SylarelTransaction transaction )
		{
			// Only stores the reference; this class never commits the transaction.
			this.SylarelTransaction = transaction;
		}

		#endregion
	}
}
