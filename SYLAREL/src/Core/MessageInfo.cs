using System;
using System.Collections.Generic;

namespace SYLAREL.Core
{
	/// <summary>
	/// 一つのメッセージIDのカルチャー別テキスト
	/// </summary>
	public class MessageInfo : Dictionary< String, String >
	{
		#region コンストラクタ
		/// <summary>
		/// 最初のカルチャーのテキストで作成する
		/// </summary>
		/// <param name="culture">カルチャー名</param>
		/// <param name="message">メッセージ</param>
		public MessageInfo( String culture, String message )
		{
			this.Add( culture, message );
		}
		#endregion
	}
}
