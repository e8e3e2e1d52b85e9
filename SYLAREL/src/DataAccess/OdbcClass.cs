/*
 * Runs SQL through a provider factory, ODBC by default, with subclasses replacing Factory and
 * ConnectionString. Each public method hands execute a delegate. That delegate runs on the joined
 * transaction's connection after JoinTransaction, or else on a connection opened and disposed for
 * that single call. A database error rolls back any joined transaction and is rethrown as a
 * SylarelException carrying the SQL text.
 */
using System.Data.Common;
using System.Globalization;
using System.Data.Odbc;
using SYLAREL.Data;
using SYLAREL.Core;
using SYLAREL.Log;

namespace SYLAREL.DataAccess
{
    /// <summary>
    /// ODBC経由のデータベース処理
    /// </summary>
    internal class OdbcClass : IDataAccessProvider
    {
        private SylarelTransaction sylarelTransaction_ = null;
        private DbTransaction transaction_ = null;
        private DbConnection connection_ = null;

        /// <summary>
        /// 接続とコマンドを作るプロバイダ
        /// </summary>
        protected virtual DbProviderFactory Factory
        {
            get { return OdbcFactory.Instance; }
        }

        /// <summary>
        /// 接続文字列
        /// </summary>
        protected virtual string ConnectionString
        {
            get { return OdbcConnectString.ConnectionString; }
        }

        public void JoinTransaction(SylarelTransaction transaction)
        {
            sylarelTransaction_ = transaction;
            // The connection is taken from the transaction, so every later command on this object
            // shares it.
            transaction_ = this.sylarelTransaction_.GetTransaction();
            connection_ = transaction_.Connection;
        }

        public int ExecuteNonQuery(string fetch, object[] parameters)
        {
            return (int)execute(fetch, parameters, delegate(DbCommand cmd) { return cmd.ExecuteNonQuery(); });
        }

        public object ExecuteScalar(string fetch, object[] parameters)
        {
            return execute(fetch, parameters, delegate(DbCommand cmd) { return cmd.ExecuteScalar(); });
        }

        public DalDataContainer GetDataContainer(string fetch, object[] parameters)
        {
            return (DalDataContainer)execute(fetch, parameters, delegate(DbCommand cmd)
            {
                DalDataContainer result = new DalDataContainer();
                // All rows are read into memory inside the delegate, before the connection is
                // disposed. Each row holds the column values in column order, with database nulls
                // as DBNull.
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Row row = new Row();
                        for (int j = 0; j < reader.FieldCount; j++)
                        {
                            row.Add(reader.GetValue(j));
                        }
                        result.Rows.Add(row);
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// トランザクションの接続、またはその都度開く接続でコマンドを実行します。
        /// SQLの ? には parameters の値が順に渡ります。
        /// </summary>
        private object execute(string fetch, object[] parameters, System.Func<DbCommand, object> action)
        {
            // Only DbException is handled; any other exception leaves the transaction untouched
            // and propagates unchanged.
            try
            {
                if (transaction_ != null)
                {
                    // The shared connection is neither opened nor disposed here; it stays with the
                    // transaction.
                    return action(command(fetch, connection_, parameters));
                }
                using (DbConnection connection = Factory.CreateConnection())
                {
                    connection.ConnectionString = ConnectionString;
                    connection.Open();
                    return action(command(fetch, connection, parameters));
                }
            }
            catch (DbException oe)
            {
                try
                {
                    if (transaction_ != null)
                    {
                        // The rollback ends the joined transaction for every participant, not only
                        // this command.
                        transaction_.Rollback();
                    }
                }
                catch
                {
                    // A failed rollback is only logged, so the original database error is the one
                    // reported.
                    Logger.Warn(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0051, fetch));
                }
                SylarelException ze = new SylarelException(CoreResourceMessageKey.E0018, oe, fetch);
                ze.ErrorType = ErrorType.Generic;
                throw ze;
            }
        }

        /// <summary>
        /// コマンドを作り、SQLの ? に渡す値を順に加えます。
        /// decimal はテキストで渡します（ODBCドライバが decimal をバインドしないため）。
        /// </summary>
        private DbCommand command(string fetch, DbConnection connection, object[] parameters)
        {
            DbCommand cmd = Factory.CreateCommand();
            cmd.CommandText = fetch;
            cmd.Connection = connection;
            // Null outside a transaction, leaving the command unenlisted.
            cmd.Transaction = transaction_;
            foreach (object value in parameters)
            {
                DbParameter parameter = cmd.CreateParameter();
                // For example, 12.50m is sent as "12.50" whatever the current culture, and a null
                // value becomes DBNull.Value.
                parameter.Value = value is decimal ? ((decimal)value).ToString(CultureInfo.InvariantCulture) : (value ?? System.DBNull.Value);
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }
    }
}
