/*
 * Offers one transaction class for all database types. It picks an ISylarelTransaction
 * implementation from the configured database type and forwards calls to it. The choice is made
 * once, in the constructor, so a later change to the setting affects only instances created
 * afterwards.
 */
using System.Data;
using System.Data.Common;

using SYLAREL.Log;
using SYLAREL.Core;
using SYLAREL.Resource;

namespace SYLAREL.DataAccess
{
    /// <summary>
    /// 事务处理类
    /// </summary>
    public class SylarelTransaction
    {
        #region 私有成员

        /// <summary>
        /// 接口对象
        /// </summary>
        private ISylarelTransaction sylarelTransaction_ = null;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SylarelTransaction()
        {
            // No isolation level is passed, so the provider's default level applies.
            if (CoreSettings.DbType == DbType.Access)
            {
                sylarelTransaction_ = new AccessTransaction();
            }
            else if (CoreSettings.DbType == DbType.SQLServer)
            {
                sylarelTransaction_ = new SqlServerTransaction();
            }
            else
            {
                sylarelTransaction_ = new OdbcSylarelTransaction();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isolationLevel">事务隔离级别</param>
        public SylarelTransaction(IsolationLevel isolationLevel)
        {
            // Makes the same choice as the constructor above: Access, then SQL Server, with every
            // other type going to the ODBC implementation. The only difference is that the
            // isolation level is passed on.
            if (CoreSettings.DbType == DbType.Access)
            {
                sylarelTransaction_ = new AccessTransaction(isolationLevel);
            }
            else if (CoreSettings.DbType == DbType.SQLServer)
            {
                sylarelTransaction_ = new SqlServerTransaction(isolationLevel);
            }
            else
            {
                sylarelTransaction_ = new OdbcSylarelTransaction(isolationLevel);
            }
        }

        /// <summary>
        /// 获取数据事务
        /// </summary>
        public DbTransaction GetTransaction()
        {
            // Forwards to the implementation chosen at construction, as Commit does too.
            return sylarelTransaction_.GetTransaction();
        }

        /// <summary>
        /// 数据事务确认操作
        /// </summary>
        public void Commit()
        {
            sylarelTransaction_.Commit();
        }
    }
}
