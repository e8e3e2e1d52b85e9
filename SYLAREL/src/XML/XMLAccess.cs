/*
 * Reads or writes one XML file named at construction. In Read mode an existing file is opened for
 * streaming, and ReadXMLChildNodes collects the text and attributes of elements with a given name.
 * In other modes an XmlDocument is created instead: InsertRootNode starts the file with a
 * declaration and a root element, InsertChildNode appends an element under the root, and
 * DeleteNode empties the first element that matches a root name, child name and attribute value.
 * Each write method loads or saves the whole file on its own, so the file needs a root element
 * before children are inserted or deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SYLAREL.Core;
using SYLAREL.Data;

namespace SYLAREL.XML
{
	/// <summary>
	/// XMLを操作するクラス
	/// </summary>
	public class XMLAccess
	{
		#region フィールド

		/// <summary>
		/// ファイルエンコーディング
		/// </summary>
		private const String FILE_ENCODING = "utf-8";

		/// <summary>
		/// XMLファイルのパス、及びファイル名
		/// </summary>
		private String xmlFile_ = "";

		/// <summary>
		/// XmlTextReaderのインスタンス
		/// </summary>
		private XmlTextReader reader_ = null;

		/// <summary>
		/// XmlDocumentのインスタンス
		/// </summary>
		private XmlDocument xmlDoc_ = null;

		/// <summary>
		/// FileStreamのインスタンス
		/// </summary>
		private FileStream fileStream_ = null;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="file">XMLファイルのパス、及び、ファイル名</param>
		/// <param name="openMode">オープンモード</param>
		public XMLAccess( String file, XMLAccessMode openMode )
		{
			xmlFile_ = file;

			if ( openMode == XMLAccessMode.Read )
			{
				// A missing file leaves reader_ null, so ReadXMLChildNodes must not be called for
				// that instance.
				if ( System.IO.File.Exists( xmlFile_ ) )
				{
					fileStream_ = new FileStream( xmlFile_, FileMode.Open, FileAccess.Read );
					reader_ = new XmlTextReader( fileStream_ );
				}
			}
			else
			{
				// No reader is created in this mode, so ReadXMLChildNodes works only on instances
				// opened with Read.
				xmlDoc_ = new XmlDocument();
			}
		}

		#endregion

		#region XMLから値を取得する

		/// <summary>
		/// XMLの指定した子階層の要素を全て取得する
		/// </summary>
		/// <param name="childNodeName">取得する子階層の要素（１項目のみ指定する事が可能）</param>
		/// <returns>XMLNodeLineDataクラスのリスト</returns>
		public List<XMLNodeLineData> ReadXMLChildNodes(String childNodeName)
		{
			List<XMLNodeLineData> returnDataList = new List<XMLNodeLineData>();

			// The reader is read to the end and then closed, so each instance supports a single
			// call.
			while( reader_.Read() )
			{
				// A fresh entry is made for every node, but it is kept only if it received text or
				// attributes.
				XMLNodeLineData data = new XMLNodeLineData();

				// ここからノードの読み込みを行います
				reader_.MoveToElement();

				if ( reader_.NodeType == XmlNodeType.Element )
				{
					if ( reader_.AttributeCount > 0 )
					{
						// 要素の属性をすべて取得します
						if ( reader_.Name.Equals( childNodeName ) )
						{
							// Example: for <item id="3">abc</item> with childNodeName "item", the
							// entry gets attribute id = 3 and, below, the value "abc".
							for( int i=0; i < reader_.AttributeCount; i++ )
							{
								reader_.MoveToAttribute( i );
								data.AttributeCollection[ reader_.Name ] = reader_.Value;
							}
						}

						// Moves back from the last attribute to the element, so the name check and
						// ReadString below read the element and not an attribute.
						reader_.MoveToElement();
					}

					// 要素のテキスト部分を取得します
					if ( reader_.LocalName.Equals( childNodeName ) )
					{
						data.NodeValue = reader_.ReadString();
					}
				}

				// 取得データをすべてアドする
				if ( !String.IsNullOrEmpty( data.NodeValue ) || data.AttributeCollection.Count > 0 )
				{
					returnDataList.Add( data );
				}
			}

			reader_.Close();

			return returnDataList;
		}

		#endregion

		#region XMLオブジェクトを使ったノードの作成/変更/削除

		/// <summary>
		/// ルート要素をXMLに挿入する
		/// </summary>
		public void InsertRootNode(String rootElementName)
		{
			// Builds the document in memory and saves it, so any existing content of the file is
			// replaced by the declaration and an empty root.
			XmlDeclaration decl = xmlDoc_.CreateXmlDeclaration( "1.0", "UTF-8", null );
			xmlDoc_.AppendChild( decl );

			XmlElement rootEle = xmlDoc_.CreateElement( rootElementName );
			xmlDoc_.AppendChild( rootEle );

			xmlDoc_.Save( xmlFile_ );
		}

		/// <summary>
		/// 子要素を作成する
		/// </summary>
		/// <param name="childElementName">子要素の名前</param>
		/// <param name="childElementValue">子要素の値</param>
		/// <param name="attributeCollection">属性のコレクション</param>
		public void InsertChildNode( String childElementName, String childElementValue, KeyOfValueData<String,String> attributeCollection )
		{
			// The file is loaded again first, so content saved earlier by this or another instance
			// is kept when the whole document is saved back.
			xmlDoc_.Load( xmlFile_ );

			XmlElement rootNode = xmlDoc_.DocumentElement;

			XmlElement newNode = xmlDoc_.CreateElement( childElementName );

			// 値が設定されている場合
			if ( !String.IsNullOrEmpty( childElementValue ) )
			{
				newNode.InnerText = childElementValue;
			}

			// 属性を全て設定する
			foreach( String key in attributeCollection.Keys)
			{
				// Each key must be a valid XML name, or CreateAttribute throws.
				XmlAttribute at = xmlDoc_.CreateAttribute( key );
				at.Value = attributeCollection[ key ];
				newNode.Attributes.Append( at );
			}

			rootNode.AppendChild( newNode );

			xmlDoc_.Save( xmlFile_ );
		}

		/// <summary>
		/// 削除子要素を削除する
		/// </summary>
		/// <param name="rootElementName">ルート要素名</param>
		/// <param name="childElementname">子要素名</param>
		/// <param name="deleteAttributeName">削除属性名</param>
		/// <param name="deleteAttributeValue">削除属性値</param>
		public void DeleteNode( String rootElementName, String childElementname, String deleteAttributeName, String deleteAttributeValue )
		{
			xmlDoc_.Load( xmlFile_ );

			// Example: the value O'Neil is wrapped in double quotes, giving
			// //root/child[@name="O'Neil"]. A null value gives empty quotes and so matches an
			// empty attribute.
			String quote = ( deleteAttributeValue != null && deleteAttributeValue.Contains( "'" ) ) ? "\"" : "'";
			String deleteKey = "//" + rootElementName + "/" + childElementname + "[@" + deleteAttributeName + "=" + quote + deleteAttributeValue + quote + "]";

			// Only the first match is affected; when nothing matches, E0042 is thrown with the
			// XPath expression that was tried.
			XmlNode nodeNameDel = xmlDoc_.SelectSingleNode( deleteKey );
			if ( null == nodeNameDel )
			{
				throw new SylarelException( CoreResourceMessageKey.E0042, deleteKey );
			}
			// RemoveAll clears the element's attributes and children but leaves the now empty
			// element in the document.
			nodeNameDel.RemoveAll();

			xmlDoc_.Save( xmlFile_ );
		}

		#endregion
	}
}
