using System;
using System.Web;

namespace SYLAREL.Core
{
	/// <summary>
	/// 文字列の操作
	/// </summary>
	public static class StringUtility
	{
		/// <summary>
		/// HTMLエンコードする
		/// </summary>
		/// <param name="value">文字列</param>
		/// <returns>エンコードした文字列</returns>
		public static String StringEncode( String value )
		{
			return HttpUtility.HtmlEncode( value );
		}

		/// <summary>
		/// HTMLデコードする
		/// </summary>
		/// <param name="value">エンコードされた文字列</param>
		/// <returns>デコードした文字列</returns>
		public static String StringDecode( String value )
		{
			return HttpUtility.HtmlDecode( value );
		}

		/// <summary>
		/// 区切り文字列で分割する
		/// </summary>
		/// <param name="value">文字列</param>
		/// <param name="separator">区切り文字列</param>
		/// <returns>分割した文字列</returns>
		public static String[] SpiltString( String value, String separator )
		{
			return value.Split( new String[] { separator }, StringSplitOptions.None );
		}

		/// <summary>
		/// 文字列の中に指定した文字列がいくつあるか数える
		/// </summary>
		/// <param name="value">文字列</param>
		/// <param name="some">数える文字列</param>
		/// <returns>数</returns>
		public static int CountSomeString( String value, String some )
		{
			int count = 0;
			for ( int index = value.IndexOf( some, StringComparison.Ordinal ); index >= 0; index = value.IndexOf( some, index + some.Length, StringComparison.Ordinal ) )
			{
				count++;
			}
			return count;
		}
	}
}
