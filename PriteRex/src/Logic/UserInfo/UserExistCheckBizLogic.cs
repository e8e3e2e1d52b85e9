/*
 * Counts users with the given name and sets Result to true when the count is above zero.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 检查用户名是否已被使用（Result 为 true 时已存在）
    /// </summary>
    public class UserExistCheckBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UserExistCheckDalProcess dp = new UserExistCheckDalProcess();
            // The process property UserID is what goes into the Dal UserName.
            dp.UserName = ((UserExistCheckBizProcess)param).UserID;

            UserExistCheckDalFetch df = new UserExistCheckDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            BizResult result = new BizResult();
            // Convert.ToInt32 turns a null scalar into 0, so an empty result reads as the user not
            // existing.
            result.Result = Convert.ToInt32(df.ScalarExecuteLogic(dp)) > 0;
            return result;
        }
        #endregion
    }
}
