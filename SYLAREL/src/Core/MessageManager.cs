/*
 * Loads each message file in the configured MessageDirectory once, in the static constructor, into
 * a table keyed by message id that holds a text for each culture name. A file counts only if its
 * name has the form name.xx-XX.xml; files named Default.xx-XX.xml add ids as written, and other
 * files prefix their ids with their base name. GetValue picks a culture, trying CultureTarget
 * first, then the Culture or CoreCulture setting, then the culture of the last file loaded, and
 * returns the text with {0}, {1} and so on replaced by the parameters. Because all of this state
 * is static, an exception in the static constructor makes every later use of the class throw
 * TypeInitializationException.
 */
using System;
using System.IO;
using System.Globalization;
using System.Xml;
using System.Text.RegularExpressions;

using System.Collections.Generic;

using SYLAREL.IO;

namespace SYLAREL.Core
{
	/// <summary>
	/// 出力メッセージを一括管理する
	/// </summary>
	public class MessageManager
	{
		#region フィールド

		/// <summary>
		/// 外部メッセージリスト
		/// </summary>
		private static Dictionary< string, MessageInfo > messageList_;

		/// <summary>
		/// カルチャー
		/// </summary>
		private static CultureInfo cultureTarget_;

		/// <summary>
		/// テンポラリ情報
		/// </summary>
		private static CultureInfo tempCulture_;

		#endregion

		#region プロパティ

		/// <summary>
		/// PGから操作する場合
		/// CultureInfoクラスから参照出来ないフォーマットの場合
		/// </summary>
		public static CultureInfo CultureTarget
		{
			get
			{
				return cultureTarget_;
			}
			set
			{
				cultureTarget_ = value;
			}
		}
		#endregion

		#region staticコンストラクタ

		/// <summary>
		/// staticコンストラクタ
		/// </summary>
		static MessageManager()
		{
			// テーブルの初期化
			messageList_ = null;

			// defaultなカルチャー情報
			cultureTarget_ = null;

			// 外部情報記憶の為のテンポラリーCultureInfo
			tempCulture_ = null;

			// メッセージ格納テーブルの作成
			messageList_ = new Dictionary<string, MessageInfo>();

			String directoryPath = CoreSettings.MessageDirectory;

			if ( String.IsNullOrEmpty( directoryPath ) )
			{
				throw new SylarelException( CoreResourceMessageKey.E0050, "MessageDirectory" );
			}

			// A relative setting is resolved against the application base directory; an absolute
			// one comes back from Path.Combine unchanged.
			directoryPath = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, directoryPath );

			if ( ! DirectoryIO.FolderExists( directoryPath ) )
			{
				throw new SylarelException( CoreResourceMessageKey.E0008, directoryPath );
			}
			
			// Only the top folder is searched, and the order of the returned files decides which
			// culture tempCulture_ ends up holding.
			String[] messageFiles = Directory.GetFiles( directoryPath, "*.xml" );
			
			#region メッセージXMLから必要なメッセージを格納
			foreach( String targetFile in messageFiles )
			{
				// ファイルが対象メッセージ情報に一致するか比較
				String fileName = Path.GetFileName( targetFile );
				
				// Example: "Orders.ja-JP.xml" gives group 1 "Orders" and group 3 "ja-JP". The
				// culture part must be two lowercase letters, a dash and two uppercase letters, so
				// other names are skipped.
				Regex regex = new Regex( @"(.*)([\.])([a-z]{2}-[A-Z]{2})([\.]xml)" );
				
				Match match = regex.Match( fileName );
				
				// 一致してるものだけ対象
				if ( match.Success )
				{
					// ファイル名からカルチャー部分を取得する
					String cultureString = regex.Replace( fileName, @"$3" );

					// Default部分をブランクに置き換えるために取得する
					String defaultString = regex.Replace( fileName, @"$1" );
					// The match ignores case, so "default.en-US.xml" also adds its ids with no
					// prefix.
					defaultString = String.Equals( defaultString, "Default", StringComparison.OrdinalIgnoreCase ) ? "" : defaultString;

					// カルチャーが正しいか比較
					try
					{
						// An unknown culture name skips the file. tempCulture_ is overwritten for
						// every accepted file, so after loading it holds the culture of the last
						// accepted file, which GetValue uses as its final fallback.
						tempCulture_ = new CultureInfo( cultureString );
					}
					catch ( ArgumentException )
					{
						continue;
					}

					XmlReader reader = XmlReader.Create( targetFile );

					while( reader.Read() )
					{
						// Every element with at least one attribute, including the root and
						// whatever its name, becomes an entry keyed by the value of its first
						// attribute.
						if ( reader.NodeType == XmlNodeType.Element )
						{
							// 属性がなければスルー
							if ( ! reader.HasAttributes )
							{
								continue;
							}
							
							// 要素の属性からキーを取得し、リストをセットしていく
							// Defaultの場合はブランクなので加算しないと同じキーで参照してしまうので
							// ここで加算する
							String key = defaultString + reader.GetAttribute( 0 );

							// キーが不正の場合はスルー
							if ( String.IsNullOrEmpty( key ) )
							{
								continue;
							}

							// なければ追加する
							if ( ! messageList_.ContainsKey( key ) )
							{
								// The first file that defines an id creates its MessageInfo; later
								// files with the same id add their own culture to it.
								messageList_[ key ] = new MessageInfo( cultureString, reader.ReadString() );	
							}
							// 他のカルチャー情報があれば追加する
							else
							{
								try
								{
									// An ArgumentException from Add is rethrown as E0061, naming
									// the file and the id.
									messageList_[ key ].Add( cultureString, reader.ReadString() );
								}
								catch ( ArgumentException )
								{
									throw new SylarelException( CoreResourceMessageKey.E0061, targetFile, key );
								}
							}
						}
					}

					reader.Close();
				}
			}
			#endregion
		}

		#endregion
		
		#region メッセージの取得メソッド

		/// <summary>
		/// CultureInfoで取得するメッセージ
		/// </summary>
		public static String GetValue( String id, params String[] param )
		{
			// PG内でカルチャーがセットされているかどうか
			if ( cultureTarget_ == null )
			{
				// The chosen culture is cached in cultureTarget_, so the settings are read only on
				// the first call; an invalid culture name makes the CultureInfo constructor throw.
				if ( !String.IsNullOrEmpty( CoreSettings.Culture ) )
				{
					cultureTarget_ = new CultureInfo( CoreSettings.Culture );
				}
				else if ( !String.IsNullOrEmpty( CoreSettings.CoreCulture ) )
				{
					cultureTarget_ = new CultureInfo( CoreSettings.CoreCulture );
				}
				else if ( tempCulture_ != null )	// 暫定のCultureInfoで設定されていたらそれを使用する
				{
					cultureTarget_ = tempCulture_;
				}
				else
				{
					throw new SylarelException( CoreResourceMessageKey.E0078 );
				}
			}
			
			return GetValue( id, cultureTarget_, param );
		}

		/// <summary>
		/// 指定したCultureInfoで取得するメッセージ
		/// </summary>
		/// <param name="id">メッセージID</param>
		/// <param name="culture">カルチャ</param>
		/// <param name="param">パラメータ</param>
		/// <returns>メッセージ</returns>
		public static String GetValue( String id, CultureInfo culture, params String[] param )
		{
			// キーなし
			if ( ! messageList_.ContainsKey( id ) )
			{
				// An id missing from every loaded file fails here, before any culture lookup.
				throw new SylarelException( CoreResourceMessageKey.E0021, id );
			}
			
			String resultMessage = String.Empty;
			
			// ターゲットのMessageListからキーを検索する
			// カルチャ指定のないメッセージを発見した場合、本来ならデフォルトのメッセージを返す
			// カルチャ指定のあるメッセージを発見した場合、カルチャ指定したメッセージを返す
			if ( ! messageList_[ id ].ContainsKey( culture.Name ) )
			{
				// Falls back to the text for the Culture setting, or, while that setting is empty, for
				// the culture of the message file read last; if that culture is also absent, the
				// lookup fails.
				resultMessage = messageList_[ id ][ String.IsNullOrEmpty( CoreSettings.Culture ) ? tempCulture_.Name : CoreSettings.Culture ];

				// パラメータ置換が必要な場合
				if ( param.Length > 0 )
				{
					// The placeholders are replaced as plain text in index order; example: "File
					// {0} in {1}" with ("a.xml", "data") gives "File a.xml in data". A parameter
					// that itself contains "{1}" is replaced again in the next pass.
					for( int index = 0; index < param.Length; index++)
					{
						resultMessage = resultMessage.Replace( "{" + index + "}", param[ index ] );
					}
				}
			}
			else
			{
				// The lookup uses culture.Name, such as "ja-JP", which is the same form as the
				// culture part of the file names stored at load.
				resultMessage = messageList_[ id ][ culture.Name ];

				// パラメータ置換が必要な場合
				if ( param.Length > 0 )
				{
					for( int index = 0; index < param.Length; index++)
					{
						resultMessage = resultMessage.Replace( "{" + index + "}", param[ index ] );
					}
				}
			}

			return resultMessage;
		}

		#endregion
	}
}
