namespace SYLAREL.XML
{
	/// <summary>
	/// XML検索処理モード
	/// </summary>
	public enum XMLAccessMode
	{
		/// <summary>XML検索処理(読み込み)</summary>
		Read,
		/// <summary>XML検索処理(書き込み)</summary>
		Write,
		/// <summary>XML検索処理(読み書き)</summary>
		Update,
		/// <summary>Readと同じ</summary>
		READ = Read,
		/// <summary>Writeと同じ</summary>
		WRITE = Write,
		/// <summary>Updateと同じ</summary>
		UPDATE = Update
	}
}
