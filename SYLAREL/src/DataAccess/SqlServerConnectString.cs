/*
 * Holds one process-wide SQL Server connection string. It is loaded from the "SQLServerConString"
 * setting when the class is first used and can be replaced through the setter. Both the getter and
 * the setter reject a null or empty value with SylarelException E0001.
 */
using System;
using SYLAREL.Core;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// (internal) SQL Server用接続文字列
	/// </summary>
	internal class SqlServerConnectString
	{
		#region プロパティ
		/// <summary>
		/// 接続文字列
		/// </summary>
		private static String connectionString_ = "";

		/// <summary>
		/// 接続文字列取得
		/// </summary>
		public static String ConnectionString
		{
			get
			{
				// The static constructor does not check the loaded value, so a missing setting is
				// only reported here, on first read.
				if ( String.IsNullOrEmpty( connectionString_ ) )
				{
					throw new SylarelException( CoreResourceMessageKey.E0001 );
				}
				return connectionString_;
			}
			set
			{
				if ( String.IsNullOrEmpty( value ) )
				{
					throw new SylarelException( CoreResourceMessageKey.E0001 );
				}
				connectionString_ = value;
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// staticコンストラクタ
		/// </summary>
		static SqlServerConnectString()
		{
			connectionString_ = SettingManager.GetSettingValue( "SQLServerConString" );
		}
		#endregion
	}
}
