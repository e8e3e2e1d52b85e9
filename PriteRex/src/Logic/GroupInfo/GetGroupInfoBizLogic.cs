/*
 * Looks up a group's name by ID with a scalar DAL query and returns it decoded by
 * StringUtility.StringDecode. When no value comes back, Result is false and the name is null.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex.Dal.GroupInfo;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 取得组名
    /// </summary>
    public class GetGroupInfoBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            GetGroupInfoDalProcess dp = new GetGroupInfoDalProcess();
            dp.GroupId = ((GetGroupInfoBizProcess)param).GroupId;

            GetGroupInfoDalFetch df = new GetGroupInfoDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            // The scalar query returns a single value, the name, rather than a row set.
            object groupName = df.ScalarExecuteLogic(dp);

            //构造返回结果
            GetGroupInfoBizResult result = new GetGroupInfoBizResult();
            // Result is set first because the next line reads it as the found flag.
            result.Result = groupName != null;
            // The conditional stops ToString from running on a null scalar.
            result.GroupName = result.Result ? StringUtility.StringDecode(groupName.ToString()) : null;
            return result;
        }
        #endregion
    }
}
