/*
 * Routes data-access calls to a provider for the configured database: Access, SQL Server, or ODBC
 * for any other type. The backing provider is picked once, in the constructor. ConnectionString,
 * by contrast, reads and writes the matching static connection-string holder on each access, so it
 * follows CoreSettings.DbType at call time. Queries and transaction joins pass straight through to
 * the chosen provider.
 */
using SYLAREL.Core;
using SYLAREL.Data;
namespace SYLAREL.DataAccess
{
    internal class DataAccessProvider : IDataAccessProvider
    {
        private IDataAccessProvider dap_ = null;

        public DataAccessProvider()
        {
            // The provider choice is fixed here, so a later change of DbType does not replace it.
            if (CoreSettings.DbType == DbType.Access)
            {
                dap_ = new AccessClass();
            }
            else if (CoreSettings.DbType == DbType.SQLServer)
            {
                dap_ = new SqlServerClass();
            }
            else
            {
                dap_ = new OdbcClass();
            }
        }

        public string ConnectionString
        {
            get
            {
                if (CoreSettings.DbType == DbType.Access)
                {
                    return AccessConnectString.ConnectionString;
                }
                else if (CoreSettings.DbType == DbType.SQLServer)
                {
                    return SqlServerConnectString.ConnectionString;
                }
                else
                {
                    return OdbcConnectString.ConnectionString;
                }
            }
            set
            {
                // Setting the string after construction does not reach a provider that already
                // copied it; SqlServerClass, for example, reads it in its constructor.
                if (CoreSettings.DbType == DbType.Access)
                {
                    AccessConnectString.ConnectionString = value;
                }
                else if (CoreSettings.DbType == DbType.SQLServer)
                {
                    SqlServerConnectString.ConnectionString = value;
                }
                else
                {
                    OdbcConnectString.ConnectionString = value;
                }
            }
        }

        public void JoinTransaction(SylarelTransaction transaction)
        {
            dap_.JoinTransaction(transaction);
        }

        public int ExecuteNonQuery(string fetch, object[] parameters)
        {
            return dap_.ExecuteNonQuery(fetch, parameters);
        }

        public object ExecuteScalar(string fetch, object[] parameters)
        {
            return dap_.ExecuteScalar(fetch, parameters);
        }

        public DalDataContainer GetDataContainer(string fetch, object[] parameters)
        {
            return dap_.GetDataContainer(fetch, parameters);
        }
    }
}
