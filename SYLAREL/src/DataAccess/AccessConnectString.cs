/*
 * Supplies the OLE DB connection string for the provider named in PROVIDER, which opens Access
 * database files. Unless a string has been assigned through the setter, each read builds it again
 * from the AccessDbPath setting and appends the decrypted AccessDbPw setting as the database
 * password when that is not empty.
 */
using System;
using System.IO;
using System.Text;

using SYLAREL.Core;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// (internal) Access用接続文字列
	/// </summary>
	internal class AccessConnectString
	{
		#region プロパティ

		/// <summary>
		/// 接続文字列
		/// </summary>
		private static String connectionString_ = "";

		/// <summary>
		/// 設定された接続文字列（設定されていれば設定値から組み立てない）
		/// </summary>
		private static String givenConnectionString_ = null;

		/// <summary>
		/// 接続文字列取得
		/// </summary>
		public static String ConnectionString
		{
			get
			{
				// A string given through the setter is used instead of one built from the settings.
				if ( givenConnectionString_ != null )
				{
					return givenConnectionString_;
				}

				const String PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0;";
				const String PATH = "Data Source=";
				const String PASWORD = "Jet OLEDB:Database Password=";
				const String DELEMITA = ";";

				StringBuilder builder = new StringBuilder();
				builder.Append( PROVIDER );

				String dbFile = SettingManager.GetSettingValue( "AccessDbPath" );
				builder.Append( PATH );

				if ( Path.IsPathRooted( dbFile ) )
				{
					builder.Append( dbFile );
					builder.Append( DELEMITA );
				}
				else
				{
					// A relative AccessDbPath is resolved against the application base directory;
					// example: "data\app.mdb" gives Data Source=<base directory>\data\app.mdb;.
					builder.Append( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, dbFile ) );
					builder.Append( DELEMITA );
				}

				String password = SettingManager.GetCryptoSettingValue( "AccessDbPw" );
				if ( !String.IsNullOrEmpty( password ) )
				{
					builder.Append( PASWORD );
					builder.Append( password );
					builder.Append( DELEMITA );
				}

				connectionString_ = builder.ToString();
				if ( String.IsNullOrEmpty( connectionString_ ) )
				{
					throw new SylarelException( CoreResourceMessageKey.E0001 );
				}
				return connectionString_;
			}
			set
			{
				// A null or empty value is rejected; once a value is set, every later read returns
				// it and the settings are no longer consulted.
				if ( String.IsNullOrEmpty( value ) )
				{
					throw new SylarelException( CoreResourceMessageKey.E0001 );
				}
				givenConnectionString_ = value;
			}
		}

		#endregion
	}
}
