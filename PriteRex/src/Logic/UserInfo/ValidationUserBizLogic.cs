/*
 * Checks a user name and hashed password against the rows the query returns. With no row, Result
 * is false and nothing else is filled. Otherwise the first row supplies the group, the decoded
 * friendly name and the last password change date, and a new token is created.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用用户名和密码验证用户（只有通常状态的用户）
    /// </summary>
    public class ValidationUserBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            ValidationUserDalProcess dp = new ValidationUserDalProcess();
            dp.UserName = ((ValidationUserBizProcess)param).UserName;
            dp.Password = ((ValidationUserBizProcess)param).Password;

            ValidationUserDalFetch df = new ValidationUserDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            DalSelectResult dalResult = df.SelectExecuteLogic(dp);

            //构造返回结果
            ValidationUserBizResult result = new ValidationUserBizResult();
            if (dalResult.Count == 0)
            {
                result.Result = false;
                return result;
            }
            ValidationUserDalResultElement user = (ValidationUserDalResultElement)dalResult[0];
            result.UserGroup = user.UserGroup;
            result.FriendlyName = StringUtility.StringDecode(user.FriendlyName);
            result.LastChangePasswordDate = user.LastChangePasswordDate;
            // Guid.NewGuid gives a fresh random value on each successful check, so each login gets
            // its own token; ToString yields the 36-character hyphenated form.
            result.UserToken = Guid.NewGuid().ToString();
            result.Result = true;
            return result;
        }
        #endregion
    }
}
