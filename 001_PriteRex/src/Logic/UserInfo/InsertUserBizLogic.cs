using SYLAREL.BusinessLogic;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 登录新用户（通常状态）
    /// </summary>
    public class InsertUserBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertUserBizProcess process = (InsertUserBizProcess)param;
            //构造 Dal 参数 , Dal 处理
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
            df.UDIExecuteLogic(dp);

            //构造返回结果
            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
        #endregion
    }
}
