using System;
using System.Text;

namespace SYLAREL.Core
{
	/// <summary>
	/// ランダムな文字列の作成
	/// </summary>
	public static class GuidUtility
	{
		/// <summary>
		/// 乱数
		/// </summary>
		private static readonly Random random_ = new Random( Guid.NewGuid().GetHashCode() );

		/// <summary>
		/// 指定した範囲のランダムな数字の文字列を返す
		/// </summary>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値（含まない）</param>
		public static string RandomNumber( int min, int max )
		{
			lock ( random_ )
			{
				return random_.Next( min, max ).ToString();
			}
		}

		/// <summary>
		/// 指定した長さのランダムな英小文字の文字列を返す
		/// </summary>
		/// <param name="length">長さ</param>
		public static string RandomString( int length )
		{
			StringBuilder builder = new StringBuilder();
			lock ( random_ )
			{
				for ( int i = 0; i < length; i++ )
				{
					builder.Append( (char)( 'a' + random_.Next( 26 ) ) );
				}
			}
			return builder.ToString();
		}
	}
}
