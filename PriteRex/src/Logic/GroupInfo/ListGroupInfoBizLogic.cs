/*
 * Reads every group from the DAL with no parameter and builds one row per group, keeping the ID as
 * given and decoding the name with StringUtility.StringDecode. Result is true even when the list
 * is empty.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex.Dal.GroupInfo;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 组一览（ID 顺，参数没有）
    /// </summary>
    public class ListGroupInfoBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListGroupInfoDalFetch df = new ListGroupInfoDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            ListGroupInfoBizResult result = new ListGroupInfoBizResult();
            foreach (ListGroupInfoDalResultElement group in df.SelectExecuteLogic(null))
            {
                ListGroupInfoBizResultElement element = new ListGroupInfoBizResultElement();
                element.GroupID = group.GroupID;
                // The name is decoded here as it is in GetGroupInfoBizLogic, so both paths return
                // it in the same form.
                element.GroupName = StringUtility.StringDecode(group.GroupName);
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
        #endregion
    }
}
