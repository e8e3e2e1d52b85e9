/*
 * Adds a group with the given name through the DAL, joining the caller's transaction when one is
 * set, and reports success from the affected-row count.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.GroupInfo;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 登录新组
    /// </summary>
    public class InsertGroupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            InsertGroupDalProcess dp = new InsertGroupDalProcess();
            dp.GroupName = ((InsertGroupBizProcess)param).GroupName;

            InsertGroupDalFetch df = new InsertGroupDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            // Any count above zero is success: one inserted row gives true, and zero rows gives
            // false.
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
