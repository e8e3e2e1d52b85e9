using System;
using SYLAREL.Data;

namespace SYLAREL.XML
{
	/// <summary>
	/// XMLの一つの要素の値と属性
	/// </summary>
	public class XMLNodeLineData
	{
		#region フィールド
		/// <summary>
		/// 属性
		/// </summary>
		private readonly KeyOfValueData< String, String > attributeCollection_ = new KeyOfValueData< String, String >();
		#endregion

		#region プロパティ
		/// <summary>
		/// 要素のテキスト
		/// </summary>
		public String NodeValue { get; set; }

		/// <summary>
		/// 要素の属性
		/// </summary>
		public KeyOfValueData< String, String > AttributeCollection
		{
			get { return this.attributeCollection_; }
		}
		#endregion
	}
}
