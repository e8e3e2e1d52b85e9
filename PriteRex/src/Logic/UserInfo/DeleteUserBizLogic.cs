/*
 * Deletes one user by name. The UserName is copied into a DeleteUserDalProcess, and
 * DeleteUserDalFetch runs the delete, inside the surrounding business transaction when one exists.
 */
using SYLAREL.BusinessLogic;
using System.Transactions;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    public class DeleteUserBizLogic : BizLogic
    {
        #region 构造函数
        public DeleteUserBizLogic()
        {
        }
        #endregion

        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            DeleteUserDalProcess dp = new DeleteUserDalProcess();
            dp.UserName = ((DeleteUserBizProcess)param).UserName;

            DeleteUserDalFetch df = new DeleteUserDalFetch();

            // With a transaction present, the delete commits or rolls back with the rest of the
            // caller's work.
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            df.UDIExecuteLogic(dp);
            //构造返回结果
            BizResult result = new BizResult();
            // Set once the fetch returns; whether a row was actually deleted is not checked.
            result.Result = true;

            return result;
        }
        #endregion
    }
}
