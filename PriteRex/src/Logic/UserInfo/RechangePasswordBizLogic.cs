/*
 * Updates a user's password by passing the name and the new hash to the Dal update, joining
 * SylarelTransaction when one is set. Result is true when the update changes at least one row and
 * false when it changes none.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 修改用户的密码（Result 为 false 时没有该用户）
    /// </summary>
    public class RechangePasswordBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            RechangePasswordDalProcess dp = new RechangePasswordDalProcess();
            dp.UserName = ((RechangePasswordBizProcess)param).UserName;
            dp.Password = ((RechangePasswordBizProcess)param).Password;

            RechangePasswordDalFetch df = new RechangePasswordDalFetch();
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
