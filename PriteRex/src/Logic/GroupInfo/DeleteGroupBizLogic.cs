/*
 * Deletes one group by ID through the DAL, inside the caller's transaction when one is set, and
 * reports whether the delete touched any row.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.GroupInfo;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 删除组
    /// </summary>
    public class DeleteGroupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            DeleteGroupDalProcess dp = new DeleteGroupDalProcess();
            dp.GroupId = ((DeleteGroupBizProcess)param).GroupId;

            DeleteGroupDalFetch df = new DeleteGroupDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            // Only a positive affected-row count gives true, so an unknown GroupId (0 rows) gives
            // false.
            result.Result = df.UDIExecuteLogic(dp) > 0;
            return result;
        }
        #endregion
    }
}
