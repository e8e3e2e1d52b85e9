/*
 * Runs SQL against SQL Server and turns results into the framework's containers. Each call either
 * uses the connection and transaction taken from a joined SylarelTransaction, or opens its own
 * connection from the string copied at construction and disposes it afterwards. Statements use ?
 * placeholders, which bind rewrites into numbered named parameters. Any SqlException rolls back a
 * joined transaction, logging a warning if the rollback itself fails. The error is then rethrown
 * wrapped as a generic SylarelException that carries the statement text.
 */
using System.Data.SqlClient;
using System.Text;
using SYLAREL.Data;
using SYLAREL.Core;
using SYLAREL.Log;

namespace SYLAREL.DataAccess
{
    internal class SqlServerClass : IDataAccessProvider
    {
        string connectionString_ = "";
        private SylarelTransaction sylarelTransaction_ = null;
        private SqlTransaction transaction_ = null;
        private SqlConnection connection_ = null;
        public SqlServerClass()
            : base()
        {
            // The string is copied once, so a later change to the static connection string affects
            // only instances created afterwards.
            connectionString_ = SqlServerConnectString.ConnectionString;
        }

        public void JoinTransaction(SylarelTransaction transaction)
        {
            sylarelTransaction_ = transaction;
            // The joined transaction must wrap a SqlTransaction, or this cast throws. Its
            // connection is reused by every later call on this instance.
            transaction_ = (SqlTransaction)this.sylarelTransaction_.GetTransaction();
            connection_ = transaction_.Connection;
        }

        public int ExecuteNonQuery(string fetch, object[] parameters)
        {
            int result = -1;

            try
            {
                // Inside a transaction, the shared connection is already open and belongs to the
                // transaction, so it is neither opened nor disposed here.
                if (transaction_ != null)
                {
                    SqlCommand cmd = bind(new SqlCommand(fetch, connection_), parameters);
                    cmd.Transaction = transaction_;
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    using (SqlConnection connection = new SqlConnection(connectionString_))
                    {
                        SqlCommand cmd = bind(new SqlCommand(fetch, connection), parameters);
                        cmd.Transaction = transaction_;
                        connection.Open();
                        result = cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException se)
            {
                try
                {
                    if (transaction_ != null)
                    {
                        // After this rollback the joined transaction is finished, and the caller
                        // receives the wrapped exception.
                        transaction_.Rollback();
                    }
                }
                catch
                {
                    Logger.Warn(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0051, fetch));
                }
                SylarelException ze = new SylarelException(CoreResourceMessageKey.E0018, se,  fetch);
                ze.ErrorType = ErrorType.Generic;
                throw ze;
            }
            return result;
        }

        public object ExecuteScalar(string fetch, object[] parameters)
        {
            object result = null;
            try
            {
                if (transaction_ != null)
                {
                    SqlCommand cmd = bind(new SqlCommand(fetch, connection_), parameters);
                    cmd.Transaction = transaction_;
                    result = cmd.ExecuteScalar();
                }
                else
                {
                    using (SqlConnection connection = new SqlConnection(connectionString_))
                    {
                        SqlCommand cmd = bind(new SqlCommand(fetch, connection), parameters);
                        connection.Open();
                        result = cmd.ExecuteScalar();
                    }
                }
            }
            catch (SqlException se)
            {
                try
                {
                    if (transaction_ != null)
                    {
                        transaction_.Rollback();
                    }
                }
                catch
                {
                    Logger.Warn(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0051, fetch));
                }
                SylarelException ze = new SylarelException(CoreResourceMessageKey.E0018,se, fetch);
                ze.ErrorType = ErrorType.Generic;
                throw ze;
            }
            return result;

        }

        public DalDataContainer GetDataContainer(string fetch, object[] parameters)
        {
            DalDataContainer result = null;
            Row row = null;
            
            try
            {
                // The container is created before the query runs, so a result with no rows returns
                // an empty container rather than null.
                result = new DalDataContainer();
                if (transaction_ != null)
                {
                    SqlCommand cmd = bind(new SqlCommand(fetch, connection_), parameters);
                    cmd.Transaction = transaction_;
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            row = new Row();
                            // Each row holds the column values in reader order, and database NULLs
                            // arrive as DBNull from GetValue.
                            for (int j = 0; j < reader.FieldCount; j++)
                            {
                                row.Add(reader.GetValue(j));
                            }
                            result.Rows.Add(row);
                        }
                    }
                }
                else
                {
                    using(SqlConnection connection = new SqlConnection(connectionString_))

                    {
                    SqlCommand cmd = bind(new SqlCommand(fetch, connection), parameters);
                    connection.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            row = new Row();
                            for (int j = 0; j < reader.FieldCount; j++)
                            {
                                row.Add(reader.GetValue(j));
                            }
                            result.Rows.Add(row);
                        }
                    }
                    }
                        
                }
            }
            catch (SqlException se)
            {
                try
                {
                    if (transaction_ != null)
                    {
                        transaction_.Rollback();
                    }
                }
                catch
                {
                    Logger.Warn(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0051, fetch));
                }
                SylarelException ze = new SylarelException(CoreResourceMessageKey.E0018, se, fetch);
                ze.ErrorType = ErrorType.Generic;
                throw ze;
            }
            return result;
        }



      
        /// <summary>
        /// SQLの ? に渡す値をコマンドに順に加えます。SqlClient は名前付きなので、
        /// '...' の外の ? を @p0, @p1 … に置き換えます。
        /// </summary>
        private static SqlCommand bind(SqlCommand cmd, object[] parameters)
        {
            StringBuilder text = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char c in cmd.CommandText)
            {
                // Each single quote toggles the quoted state, so a ? inside a string literal stays
                // literal. A doubled quote '' toggles twice and leaves the state unchanged.
                quoted ^= c == '\'';
                // Placeholders beyond the supplied values stay as ?. For example, "a=? and b='?'
                // and c=?" with values 1 and 2 becomes "a=@p0 and b='?' and c=@p1", where @p0=1
                // and @p1=2.
                if (c == '?' && !quoted && n < parameters.Length)
                {
                    // A null value is sent as DBNull so that it reaches the server as SQL NULL.
                    cmd.Parameters.AddWithValue("@p" + n, parameters[n] ?? System.DBNull.Value);
                    text.Append("@p" + n++);
                }
                else
                {
                    text.Append(c);
                }
            }
            // The rewritten text replaces the original on the same command, which is returned for
            // chaining.
            cmd.CommandText = text.ToString();
            return cmd;
        }
    }
}
