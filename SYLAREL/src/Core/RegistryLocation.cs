namespace SYLAREL.Core
{
	/// <summary>
	/// レジストリの取得場所(HKEY)を定義します。
	/// </summary>
	public enum RegistryLocation
	{
		/// <summary>
		/// カレントユーザ
		/// </summary>
		HKEY_CURRENT_USER = 0,

		/// <summary>
		/// カレント設定
		/// </summary>
		HKEY_CURRENT_CONFIG = 1,

		/// <summary>
		/// クラスルート
		/// </summary>
		HKEY_CLASSES_ROOT = 2,

		/// <summary>
		/// マシンローカル設定
		/// </summary>
		HKEY_LOCAL_MAINCHE = 2
	}
}
