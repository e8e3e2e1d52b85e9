using System.Data.OleDb;
using SYLAREL.Data;
using SYLAREL.Core;
using SYLAREL.Log;

namespace SYLAREL.DataAccess
{
    /// <summary>
    /// Accessのデータベース処理
    /// </summary>
    internal class AccessClass : IDataAccessProvider
    {
        private SylarelTransaction sylarelTransaction_ = null;
        private OleDbTransaction transaction_ = null;
        private OleDbConnection connection_ = null;

        public void JoinTransaction(SylarelTransaction transaction)
        {
            sylarelTransaction_ = transaction;
            transaction_ = (OleDbTransaction)this.sylarelTransaction_.GetTransaction();
            connection_ = transaction_.Connection;
        }

        public int ExecuteNonQuery(string fetch, object[] parameters)
        {
            return (int)execute(fetch, parameters, delegate(OleDbCommand cmd) { return cmd.ExecuteNonQuery(); });
        }

        public object ExecuteScalar(string fetch, object[] parameters)
        {
            return execute(fetch, parameters, delegate(OleDbCommand cmd) { return cmd.ExecuteScalar(); });
        }

        public DalDataContainer GetDataContainer(string fetch, object[] parameters)
        {
            return (DalDataContainer)execute(fetch, parameters, delegate(OleDbCommand cmd)
            {
                DalDataContainer result = new DalDataContainer();
                using (OleDbDataReader reader = cmd.ExecuteReader())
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
        private object execute(string fetch, object[] parameters, System.Func<OleDbCommand, object> action)
        {
            try
            {
                if (transaction_ != null)
                {
                    OleDbCommand cmd = new OleDbCommand(fetch, connection_, transaction_);
                    return action(bind(cmd, parameters));
                }
                using (OleDbConnection connection = new OleDbConnection(AccessConnectString.ConnectionString))
                {
                    connection.Open();
                    return action(bind(new OleDbCommand(fetch, connection), parameters));
                }
            }
            catch (OleDbException oe)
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
        private static OleDbCommand bind(OleDbCommand cmd, object[] parameters)
        {
            foreach (object value in parameters)
            {
                cmd.Parameters.AddWithValue("?", value ?? System.DBNull.Value);
            }
            return cmd;
        }
    }
}
