/*
 * Reads core configuration values by name through SettingManager, fetching each one again on every
 * property access. String settings are returned as read. DbType and the two cache numbers are
 * converted, so malformed text makes that property throw. IsLogTrace is true only for the text
 * true in any letter case.
 */
using System;
using SYLAREL.DataAccess;

namespace SYLAREL.Core
{
	/// <summary>
	/// コアの環境設定（web.config の appSettings）
	/// </summary>
	public static class CoreSettings
	{
		#region プロパティ
		/// <summary>
		/// カルチャー
		/// </summary>
		public static string Culture
		{
			get { return SettingManager.GetSettingValue( "Culture" ); }
		}

		/// <summary>
		/// コアのカルチャー
		/// </summary>
		public static string CoreCulture
		{
			get { return SettingManager.GetSettingValue( "CoreCulture" ); }
		}

		/// <summary>
		/// データベースの種類
		/// </summary>
		public static DbType DbType
		{
			// Parsing ignores case, so a name differing only in letter case still matches; a name
			// not in DbType throws ArgumentException.
			get { return (DbType)Enum.Parse( typeof( DbType ), SettingManager.GetSettingValue( "DbType" ), true ); }
		}

		/// <summary>
		/// メッセージファイルのディレクトリ
		/// </summary>
		public static string MessageDirectory
		{
			get { return SettingManager.GetSettingValue( "MessageDirectory" ); }
		}

		/// <summary>
		/// データキャッシュの有効時間（分）
		/// </summary>
		public static long DataCacheTime
		{
			// Convert.ToInt64 gives 0 for a null string and throws FormatException on non-numeric
			// text; DataCacheCount behaves the same way.
			get { return Convert.ToInt64( SettingManager.GetSettingValue( "DataCacheTime" ) ); }
		}

		/// <summary>
		/// データキャッシュの最大件数
		/// </summary>
		public static int DataCacheCount
		{
			get { return Convert.ToInt32( SettingManager.GetSettingValue( "DataCacheCount" ) ); }
		}

		/// <summary>
		/// トレースログを出力するかどうか
		/// </summary>
		public static bool IsLogTrace
		{
			get { return String.Equals( SettingManager.GetSettingValue( "IsLogTrace" ), "true", StringComparison.OrdinalIgnoreCase ); }
		}
		#endregion
	}
}
