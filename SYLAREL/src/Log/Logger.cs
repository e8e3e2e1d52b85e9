using System;
using log4net;
using log4net.Config;

namespace SYLAREL.Log
{
	/// <summary>
	/// ログ出力の窓口
	/// 情報・警告はApplicationInfoLogger、エラー・トレースはエラーログに出力する
	/// （出力先はアプリケーション構成ファイルのlog4netセクション）
	/// </summary>
	public static class Logger
	{
		/// <summary>
		/// 情報ログ
		/// </summary>
		private static readonly ILogger infoLogger_;

		/// <summary>
		/// エラーログ
		/// </summary>
		private static readonly ILog errorLogger_;

		/// <summary>
		/// staticコンストラクタ
		/// </summary>
		static Logger()
		{
			XmlConfigurator.Configure();
			infoLogger_ = new ApplicationInfoLogger();
			errorLogger_ = LogManager.GetLogger( "ApplicationErrorAppender" );
		}

		/// <summary>
		/// トレースメッセージを出力する
		/// </summary>
		public static void Debug( string message )
		{
			errorLogger_.Debug( message );
		}

		/// <summary>
		/// 情報メッセージを出力する
		/// </summary>
		public static void Info( string message )
		{
			infoLogger_.Info( message );
		}

		/// <summary>
		/// 警告メッセージを出力する
		/// </summary>
		public static void Warn( string message )
		{
			infoLogger_.Warn( message );
		}

		/// <summary>
		/// エラーメッセージを出力する
		/// </summary>
		public static void Error( string message, Exception exception )
		{
			errorLogger_.Error( message, exception );
		}

		/// <summary>
		/// 致命的なエラーメッセージを出力する
		/// </summary>
		public static void Fatal( string message )
		{
			errorLogger_.Fatal( message );
		}
	}
}
