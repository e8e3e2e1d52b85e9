namespace SYLAREL.DataAccess
{
	/// <summary>
	/// データベースタイプ
	/// </summary>
	public enum DbType
	{
		/// <summary>ODBC</summary>
		ODBC,

		/// <summary>Access</summary>
		Access,

		/// <summary>SQL Server</summary>
		SQLServer
	}
}
