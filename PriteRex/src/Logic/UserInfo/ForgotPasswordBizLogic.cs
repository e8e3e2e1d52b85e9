/*
 * Resets a password with a one-time code. It reads the date stored for the code and rejects a code
 * that is missing or expired. It then updates the password and deletes the code. The three fetches
 * share SylarelTransaction when one is set.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReturnPassword;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用重置密码的代码设置新密码；代码用一次就删除，登录后超过一天或不存在时 Result 为 false
    /// </summary>
    public class ForgotPasswordBizLogic : BizLogic
    {
        /// <summary>
        /// 代码的有效期
        /// </summary>
        public static readonly TimeSpan CodeExpires = TimeSpan.FromDays(1);

        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ForgotPasswordBizProcess process = (ForgotPasswordBizProcess)param;
            BizResult result = new BizResult();

            CodeDateDalProcess codeProcess = new CodeDateDalProcess();
            codeProcess.Code = process.Code;
            CodeDateDalFetch codeFetch = new CodeDateDalFetch();
            RechangePasswordDalProcess passwordProcess = new RechangePasswordDalProcess();
            passwordProcess.UserName = process.UserName;
            passwordProcess.Password = process.Password;
            RechangePasswordDalFetch passwordFetch = new RechangePasswordDalFetch();
            DeleteCodeDalProcess deleteProcess = new DeleteCodeDalProcess();
            deleteProcess.Code = process.Code;
            DeleteCodeDalFetch deleteFetch = new DeleteCodeDalFetch();
            if (SylarelTransaction != null)
            {
                codeFetch.JoinTransaction(SylarelTransaction);
                passwordFetch.JoinTransaction(SylarelTransaction);
                deleteFetch.JoinTransaction(SylarelTransaction);
            }

            object codeDate = codeFetch.ScalarExecuteLogic(codeProcess);
            // A missing row, a null date, or a date older than CodeExpires returns without setting
            // Result. For example, a code stored at 09:00 is accepted until 09:00 the next day and
            // rejected after that.
            if (codeDate == null || codeDate == DBNull.Value || Convert.ToDateTime(codeDate) + CodeExpires < DateTime.Now)
            {
                return result;
            }
            // Result reflects only the password update. The code is deleted right after it,
            // whatever the row count of the update.
            result.Result = passwordFetch.UDIExecuteLogic(passwordProcess) > 0;
            deleteFetch.UDIExecuteLogic(deleteProcess);
            return result;
        }
        #endregion
    }
}
