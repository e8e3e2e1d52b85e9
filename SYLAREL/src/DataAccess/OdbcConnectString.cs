/*
 * Holds the ODBC connection string, which is read once from the ODBCConString setting when the
 * class is first used and can be replaced through the setter. Both accessors reject a null or
 * empty value with E0001, so a missing setting shows up on the first read, not when the class
 * loads.
 */
using System;
using SYLAREL.Core;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// (internal) ODBC用接続文字列
	/// </summary>
	internal class OdbcConnectString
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
		static OdbcConnectString()
		{
			connectionString_ = SettingManager.GetSettingValue( "ODBCConString" );
		}

		#endregion
	}
}
