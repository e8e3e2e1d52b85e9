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
        private OdbcTransaction transaction_ = null;
        private OdbcConnection connection_ = null;

        public void JoinTransaction(SylarelTransaction transaction)
        {
            sylarelTransaction_ = transaction;
            transaction_ = (OdbcTransaction)this.sylarelTransaction_.GetTransaction();
            connection_ = transaction_.Connection;
        }

        public int ExecuteNonQuery(string fetch, object[] parameters)
        {
            return (int)execute(fetch, parameters, delegate(OdbcCommand cmd) { return cmd.ExecuteNonQuery(); });
        }

        public object ExecuteScalar(string fetch, object[] parameters)
        {
            return execute(fetch, parameters, delegate(OdbcCommand cmd) { return cmd.ExecuteScalar(); });
        }

        public DalDataContainer GetDataContainer(string fetch, object[] parameters)
        {
            return (DalDataContainer)execute(fetch, parameters, delegate(OdbcCommand cmd)
            {
                DalDataContainer result = new DalDataContainer();
                using (OdbcDataReader reader = cmd.ExecuteReader())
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
        private object execute(string fetch, object[] parameters, System.Func<OdbcCommand, object> action)
        {
            try
            {
                if (transaction_ != null)
                {
                    OdbcCommand cmd = new OdbcCommand(fetch, connection_, transaction_);
                    return action(bind(cmd, parameters));
                }
                using (OdbcConnection connection = new OdbcConnection(OdbcConnectString.ConnectionString))
                {
                    connection.Open();
                    return action(bind(new OdbcCommand(fetch, connection), parameters));
                }
            }
            catch (OdbcException oe)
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
                SylarelException ze = new SylarelException(CoreResourceMessageKey.E0018, oe, fetch);
                ze.ErrorType = ErrorType.Generic;
                throw ze;
            }
        }

        /// <summary>
        /// SQLの ? に渡す値をコマンドに順に加えます。
        /// </summary>
        private static OdbcCommand bind(OdbcCommand cmd, object[] parameters)
        {
            foreach (object value in parameters)
            {
                cmd.Parameters.AddWithValue("?", value ?? System.DBNull.Value);
            }
            return cmd;
        }
    }
}
