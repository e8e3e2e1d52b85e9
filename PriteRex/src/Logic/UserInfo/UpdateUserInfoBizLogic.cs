/*
 * Updates a user's friendly name, group and password. It copies UpdateUserInfoBizProcess field for
 * field into the Dal parameter, passing Password on even when it is null. It runs one update,
 * joining SylarelTransaction when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 更新用户的昵称、所属组（和密码：Password 为 null 时不变）
    /// </summary>
    public class UpdateUserInfoBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateUserInfoBizProcess process = (UpdateUserInfoBizProcess)param;
            //构造 Dal 参数 , Dal 处理
            UpdateUserInfoDalProcess dp = new UpdateUserInfoDalProcess();
            dp.UserName = process.UserName;
            dp.Password = process.Password;
            dp.FriendlyName = process.FriendlyName;
            dp.UserGroup = process.UserGroup;

            UpdateUserInfoDalFetch df = new UpdateUserInfoDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            // Zero affected rows gives false; one or more gives true.
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
