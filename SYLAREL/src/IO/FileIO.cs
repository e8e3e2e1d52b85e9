using System;
using System.IO;
using System.Text;

namespace SYLAREL.IO
{
	/// <summary>
	/// ファイルの操作
	/// </summary>
	public static class FileIO
	{
		/// <summary>
		/// ファイルの内容をすべて読む（UTF-8）
		/// </summary>
		/// <param name="filePath">ファイルのパス</param>
		/// <returns>内容</returns>
		public static String ReadWholeFile( String filePath )
		{
			return File.ReadAllText( filePath, Encoding.UTF8 );
		}

		/// <summary>
		/// ファイルを削除する
		/// </summary>
		/// <param name="filePath">ファイルのパス</param>
		public static void DeleteFile( String filePath )
		{
			File.Delete( filePath );
		}
	}
}
