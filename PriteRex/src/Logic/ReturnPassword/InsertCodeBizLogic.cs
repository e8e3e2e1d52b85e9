/*
 * Stores one password reset code through InsertCodeDalFetch, joining the caller's transaction when
 * one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReturnPassword;

namespace PriteRex.Logic.ReturnPassword
{
    /// <summary>
    /// 登录重置密码的代码（ForgotPasswordBizLogic 使用）
    /// </summary>
    public class InsertCodeBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertCodeDalProcess dp = new InsertCodeDalProcess();
            dp.Code = ((InsertCodeBizProcess)param).Code;

            InsertCodeDalFetch df = new InsertCodeDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            BizResult result = new BizResult();
            // Result is true only when the insert reports at least one affected row. A count of 0
            // gives false without an exception.
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
