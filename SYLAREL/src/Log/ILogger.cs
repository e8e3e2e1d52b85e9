using System;

namespace SYLAREL.Log
{
	/// <summary>
	/// ロギングに使用する機能を提供するインターフェースです。
	/// </summary>
	interface ILogger
	{
		/// <summary>
		/// デバック用メッセージを出力する
		/// </summary>
		/// <param name="message">出力メッセージ文字</param>
		void Debug( string message);

		/// <summary>
		/// 情報メッセージを出力する
		/// </summary>
		/// <param name="message">出力メッセージ文字</param>
		void Info( string message);

		/// <summary>
		/// 警告メッセージを出力する
		/// </summary>
		/// <param name="message">出力メッセージ文字</param>
		void Warn( string message);

		/// <summary>
		/// エラーメッセージを出力する
		/// </summary>
		/// <param name="message">出力メッセージ文字</param>
		/// <param name="exception">出力用例外</param>
		void Error( string message, Exception exception);

		/// <summary>
		/// 致命的なエラーメッセージを出力する
		/// </summary>
		/// <param name="message">出力メッセージ文字</param>
		/// <param name="exception">出力用例外</param>
		void Fatal( string message, Exception exception);
	}
}
