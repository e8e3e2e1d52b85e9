using System.Globalization;
using SYLAREL.Resource;

namespace SYLAREL.Core
{
	/// <summary>
	/// コアの資源文字列を取得する
	/// </summary>
	internal static class CoreResouceStringManager
	{
		/// <summary>
		/// メッセージIDから、メッセージを取得
		/// </summary>
		/// <param name="id">メッセージID</param>
		/// <param name="param">可変長引数</param>
		/// <returns>メッセージ</returns>
		public static string GetValue( CoreResourceMessageKey id, params string[] param )
		{
			return GetValue( id, CultureInfo.CurrentUICulture, param );
		}

		/// <summary>
		/// メッセージIDから、指定したカルチャーのメッセージを取得
		/// </summary>
		/// <param name="id">メッセージID</param>
		/// <param name="culture">カルチャー</param>
		/// <param name="param">可変長引数</param>
		/// <returns>メッセージ</returns>
		public static string GetValue( CoreResourceMessageKey id, CultureInfo culture, params string[] param )
		{
			string msg = DisplayStringResource.ResourceManager.GetString( id.ToString(), culture ) ?? id.ToString();
			if ( param != null )
			{
				for ( int i = 0; i < param.Length; i++ )
				{
					msg = msg.Replace( "{" + i + "}", param[ i ] );
				}
			}
			return msg;
		}
	}
}
