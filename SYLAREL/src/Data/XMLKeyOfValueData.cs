/*
 * Keeps key-value settings in an XML document whose root holds Setting elements with a key
 * attribute. The file is loaded once in the constructor; if it does not exist, a new document with
 * a Settings root is built. Reads search the in-memory document. Each SetValue updates it and
 * writes the whole document back to the same path.
 */
using System;
using System.IO;
using System.Xml;

namespace SYLAREL.Data
{
	/// <summary>
	/// キーと値を保持するXMLファイル
	/// &lt;Settings&gt;&lt;Setting key="キー"&gt;値&lt;/Setting&gt;&lt;/Settings&gt;
	/// </summary>
	public class XMLKeyOfValueData
	{
		#region フィールド
		/// <summary>
		/// ファイルのパス
		/// </summary>
		private readonly String filePath_;

		/// <summary>
		/// XMLドキュメント
		/// </summary>
		private readonly XmlDocument document_ = new XmlDocument();
		#endregion

		#region コンストラクタ
		/// <summary>
		/// ファイルを読み込む（ファイルがなければ空）
		/// </summary>
		/// <param name="filePath">ファイルのパス</param>
		public XMLKeyOfValueData( String filePath )
		{
			this.filePath_ = filePath;
			if ( File.Exists( filePath ) )
			{
				this.document_.Load( filePath );
			}
			else
			{
				this.document_.AppendChild( this.document_.CreateXmlDeclaration( "1.0", "utf-8", null ) );
				this.document_.AppendChild( this.document_.CreateElement( "Settings" ) );
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 値を取得する（キーがなければ空文字）
		/// </summary>
		/// <param name="key">キー</param>
		/// <returns>値</returns>
		public String GetValue( String key )
		{
			XmlElement element = this.find( key );
			// A missing key and an empty value both give an empty string.
			return element == null ? String.Empty : element.InnerText;
		}

		/// <summary>
		/// 値を設定し、ファイルに保存する
		/// </summary>
		/// <param name="key">キー</param>
		/// <param name="value">値</param>
		/// <returns>保存できたかどうか</returns>
		public bool SetValue( String key, String value )
		{
			XmlElement element = this.find( key );
			if ( element == null )
			{
				element = this.document_.CreateElement( "Setting" );
				element.SetAttribute( "key", key );
				// New elements go under whatever root element the loaded file has.
				this.document_.DocumentElement.AppendChild( element );
			}
			element.InnerText = value;
			try
			{
				this.document_.Save( this.filePath_ );
			}
			catch ( IOException )
			{
				// After a failed save the in-memory change remains, so GetValue returns the new
				// value even though the file lacks it.
				return false;
			}
			catch ( UnauthorizedAccessException )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// キーの要素を探す
		/// </summary>
		private XmlElement find( String key )
		{
			// Scans only the root's direct children in order. With duplicate keys the first match
			// wins, and the key comparison is ordinal and case-sensitive.
			foreach ( XmlNode node in this.document_.DocumentElement.ChildNodes )
			{
				XmlElement element = node as XmlElement;
				if ( element != null && String.Equals( element.GetAttribute( "key" ), key ) )
				{
					return element;
				}
			}
			return null;
		}
		#endregion
	}
}
