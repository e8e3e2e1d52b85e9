/*
 * Opens a registry subkey read-only under a root picked by location and reads named values from
 * it. A missing subkey and a missing value both raise SylarelException with E0063, so callers get
 * an exception rather than null.
 */
using System;
using Microsoft.Win32;

namespace SYLAREL.Core
{
	/// <summary>
	/// レジストリのキーから値を読む
	/// </summary>
	public class RegistrySetting
	{
		#region フィールド
		/// <summary>
		/// レジストリキー
		/// </summary>
		private readonly RegistryKey key_;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="location">取得場所</param>
		/// <param name="subKey">サブキー</param>
		public RegistrySetting( RegistryLocation location, String subKey )
		{
			RegistryKey root;
			switch ( location )
			{
				case RegistryLocation.HKEY_CURRENT_CONFIG:
					root = Registry.CurrentConfig;
					break;
				case RegistryLocation.HKEY_CLASSES_ROOT:
					root = Registry.ClassesRoot;
					break;
				// Every location value other than the two listed falls back to HKEY_CURRENT_USER.
				default:
					root = Registry.CurrentUser;
					break;
			}
			this.key_ = root.OpenSubKey( subKey );
			if ( this.key_ == null )
			{
				throw new SylarelException( CoreResourceMessageKey.E0063 );
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 値を取得する
		/// </summary>
		/// <param name="name">値の名前</param>
		/// <returns>値</returns>
		public object GetValue( String name )
		{
			object value = this.key_.GetValue( name );
			if ( value == null )
			{
				throw new SylarelException( CoreResourceMessageKey.E0063 );
			}
			return value;
		}
		#endregion
	}
}
