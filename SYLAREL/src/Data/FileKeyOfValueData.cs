/*
 * Loads key=value lines from a text file into a string dictionary; a missing file gives an empty
 * dictionary.
 */
using System;
using System.IO;

namespace SYLAREL.Data
{
	/// <summary>
	/// 「キー=値」の行からなるファイルのキーと値
	/// </summary>
	public class FileKeyOfValueData : KeyOfValueData<String, String>
	{
		#region コンストラクタ
		/// <summary>
		/// ファイルを読み込む（ファイルがなければ空）
		/// </summary>
		/// <param name="filePath">ファイルのパス</param>
		public FileKeyOfValueData( String filePath )
		{
			if ( !File.Exists( filePath ) )
			{
				return;
			}
			foreach ( String line in File.ReadAllLines( filePath ) )
			{
				int index = line.IndexOf( '=' );
				// Lines with no '=' or starting with it are skipped. Only the first '=' splits, so
				// a=b=c gives key a and value b=c. A repeated key keeps its last value.
				if ( index > 0 )
				{
					this[ line.Substring( 0, index ).Trim() ] = line.Substring( index + 1 ).Trim();
				}
			}
		}
		#endregion
	}
}
