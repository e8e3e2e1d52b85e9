using SYLAREL.BusinessLogic;
using System;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 检查用户名是否已被使用（包括删除状态的用户）；已被使用时 Result 为 true
    /// </summary>
    public class UserExistCheckBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            UserExistCheckDalProcess dp = new UserExistCheckDalProcess();
            dp.UserName = ((UserExistCheckBizProcess)param).UserID;

            UserExistCheckDalFetch df = new UserExistCheckDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            result.Result = Convert.ToInt32(df.ScalarExecuteLogic(dp)) > 0;
            return result;
        }
        #endregion
    }
}
