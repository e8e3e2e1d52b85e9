/*
 * Reuses the ODBC data access logic for Access through OleDb, by supplying a different provider
 * factory and connection string.
 */
using System.Data.Common;
using System.Data.OleDb;

namespace SYLAREL.DataAccess
{
    /// <summary>
    /// Accessのデータベース処理（OleDb経由、処理はOdbcClassと同じ）
    /// </summary>
    internal class AccessClass : OdbcClass
    {
        protected override DbProviderFactory Factory
        {
            get { return OleDbFactory.Instance; }
        }

        protected override string ConnectionString
        {
            get { return AccessConnectString.ConnectionString; }
        }
    }
}
