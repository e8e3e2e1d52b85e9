/*
 * Renames a group: the ID and new name are copied into the DAL parameter, the update runs inside
 * the caller's transaction when one is set, and the result reports whether any row changed.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.GroupInfo;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 更新组名
    /// </summary>
    public class UpdateGroupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            UpdateGroupDalProcess dp = new UpdateGroupDalProcess();
            dp.GroupId = ((UpdateGroupBizProcess)param).GroupId;
            dp.GroupName = ((UpdateGroupBizProcess)param).GroupName;

            UpdateGroupDalFetch df = new UpdateGroupDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            // A GroupId with no matching row updates nothing, so the count is 0 and Result is
            // false.
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
