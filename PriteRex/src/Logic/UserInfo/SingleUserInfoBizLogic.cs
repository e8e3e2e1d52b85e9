/*
 * Looks up one user by name. When the query returns a row, it fills UserGroup and the decoded
 * FriendlyName from that row. With no row, Result is false and both properties stay unset.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 取得一个通常状态的用户
    /// </summary>
    public class SingleUserInfoBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            SingleUserInfoDalProcess dp = new SingleUserInfoDalProcess();
            dp.UserName = ((SingleUserInfoBizProcess)param).UserName;

            SingleUserInfoDalFetch df = new SingleUserInfoDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            DalSelectResult dalResult = df.SelectExecuteLogic(dp);

            //构造返回结果
            SingleUserInfoBizResult result = new SingleUserInfoBizResult();
            result.Result = dalResult.Count > 0;
            if (result.Result)
            {
                // Rows come back as ValidationUserDalResultElement, the same element type the
                // login check reads, and only the first row is used.
                ValidationUserDalResultElement user = (ValidationUserDalResultElement)dalResult[0];
                result.UserGroup = user.UserGroup;
                result.FriendlyName = StringUtility.StringDecode(user.FriendlyName);
            }
            return result;
        }
        #endregion
    }
}
