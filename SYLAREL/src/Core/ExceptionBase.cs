using System;

namespace SYLAREL.Core
{
	/// <summary>
	/// 例外の基底クラス
	/// </summary>
	public abstract class ExceptionBase : Exception
	{
		#region コンストラクタ
		/// <summary>
		/// エラーメッセージを受け取るコンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		protected ExceptionBase( String message ) : base( message )
		{
		}

		/// <summary>
		/// エラーメッセージと直前の例外を受け取るコンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="ex">直前の例外</param>
		protected ExceptionBase( String message, Exception ex ) : base( message, ex )
		{
		}
		#endregion
	}
}
