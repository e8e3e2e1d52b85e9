/*
 * Inserts a user by copying the four fields of InsertUserBizProcess into the Dal parameter and
 * running one insert, joining SylarelTransaction when one is set. Result is true only when at
 * least one row was affected, so zero affected rows reports failure.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 登录通常状态的新用户
    /// </summary>
    public class InsertUserBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertUserBizProcess process = (InsertUserBizProcess)param;
            InsertUserDalProcess dp = new InsertUserDalProcess();
            dp.UserName = process.UserName;
            dp.Password = process.Password;
            dp.FriendlyName = process.FriendlyName;
            dp.UserGroup = process.UserGroup;

            InsertUserDalFetch df = new InsertUserDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            BizResult result = new BizResult();
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
