/*
 * Framework exception that records a resolution message, an ErrorType and a culture name. The
 * public constructors take ready-made text. The internal ones take a CoreResourceMessageKey and
 * look up its text through CoreResouceStringManager in the CoreCulture setting, with the
 * parameters substituted. Every constructor except the five-argument one then sets Culture from
 * the Culture setting, or from the current UI culture name when that setting is empty.
 */
using System;

namespace SYLAREL.Core
{
	/// <summary>
	/// ユーザー独自の例外クラス
	/// </summary>
	public sealed class SylarelException : ExceptionBase
	{
		#region コンストラクタ

		/// <summary>
		/// エラーメッセージのみを受け取るコンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		public SylarelException( String message ) : base( message )
		{
			// This is the only constructor that fills SolveMessage, and it uses the same text as
			// Message.
			this.SolveMessage = message;
			this.cultureInitialize();
		}

		/// <summary>
		/// エラーメッセージとSystemExceptionのインスタンスを受け取るコンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="ex">直前のシステムエラー</param>
		public SylarelException( String message, Exception ex ) : base( message, ex )
		{
			this.cultureInitialize();
		}


		/// <summary>
		/// 資源文字列・置き換えパラメータを受け取るコンストラクタ
		/// </summary>
		/// <param name="key">資源文字列のキー</param>
		/// <param name="param">置換パラメータ</param>
		internal SylarelException( CoreResourceMessageKey key, params String[] param  ) : this( key, new System.Globalization.CultureInfo( CoreSettings.CoreCulture ), null, ErrorType.Generic, param )
		{
			// The text was already looked up in CoreCulture by the chained constructor, yet this
			// call overwrites Culture, so Culture may name a different culture than the message
			// uses. A null or invalid CoreCulture makes the CultureInfo constructor throw before
			// any of this runs.
			this.cultureInitialize();
		}

		/// <summary>
		/// 資源文字列・例外を受け取るコンストラクタ
		/// </summary>
		/// <param name="key">資源文字列のキー</param>
		/// <param name="ex">直前のシステムエラー</param>
		/// <param name="param">置換パラメータ</param>
		internal SylarelException( CoreResourceMessageKey key, Exception ex, params String[] param ) : this( key, new System.Globalization.CultureInfo( CoreSettings.CoreCulture ), ex, ErrorType.Generic, param )
		{
			this.errorType_ = ErrorType.Generic;
			this.cultureInitialize();
		}

		/// <summary>
		/// プロパティが指定されているコンストラクタ
		/// </summary>
		internal SylarelException( CoreResourceMessageKey key, System.Globalization.CultureInfo culture, Exception ex, ErrorType errorType, params String[] param )
			: base( CoreResouceStringManager.GetValue( key, culture, param ), ex )
		{
			this.errorType_ = errorType;
			// Here Culture names the culture that was actually used for the lookup.
			this.culture_ = culture.Name;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 解決メッセージ
		/// </summary>
		private String solveMesage_;
		public String SolveMessage { get{ return this.solveMesage_; } set{ this.solveMesage_ = value; } }
		
		/// <summary>
		/// 例外のタイプ
		/// </summary>
		private ErrorType errorType_ = ErrorType.Generic;
		public ErrorType ErrorType { get{ return this.errorType_; } set{ this.errorType_ = value; } }

		/// <summary>
		/// カルチャー
		/// </summary>
		private String culture_ = "";
		public String Culture { get{ return this.culture_; } set{ this.culture_ = value; } }

		#endregion

		#region privateメソッド

		/// <summary>
		/// カルチャーの初期化
		/// </summary>
		private void cultureInitialize()
		{
			// Falls back to CurrentUICulture when the Culture setting is null or empty.
			this.culture_ = CoreSettings.Culture;
			if ( String.IsNullOrEmpty( culture_ ) )
			{
				this.culture_ = System.Globalization.CultureInfo.CurrentUICulture.Name;
			}
		}

		#endregion
	}
}
