/*
 * Returns one page of users who belong to any of the listed groups, together with the total across
 * all pages. The same group list feeds two DAL queries, a paged list and a count, and both join
 * the caller's transaction when present. Friendly names are decoded with
 * StringUtility.StringDecode.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex.Dal.GroupInfo;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 组一览的任何一个组的通常状态的用户一览（一页）和用户总数
    /// </summary>
    public class ListGroupUsersBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            ListGroupUsersDalProcess dp = new ListGroupUsersDalProcess();
            dp.GroupList = ((ListGroupUsersBizProcess)param).GroupList;
            // The paging values come from the base BizProcessParm, not from the group-specific
            // parameter.
            dp.PageIndex = param.PageIndex;
            dp.OnePageMaxItemsCount = param.OnePageMaxItemsCount;
            CountGroupUsersDalProcess countProcess = new CountGroupUsersDalProcess();
            countProcess.GroupList = dp.GroupList;

            ListGroupUsersDalFetch df = new ListGroupUsersDalFetch();
            CountGroupUsersDalFetch countFetch = new CountGroupUsersDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
                countFetch.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            ListGroupUsersBizResult result = new ListGroupUsersBizResult();
            foreach (ListGroupUsersDalResultElement user in df.SelectExecuteLogic(dp))
            {
                ListGroupUsersBizResultElement element = new ListGroupUsersBizResultElement();
                element.UserName = user.UserName;
                element.FriendlyName = StringUtility.StringDecode(user.FriendlyName);
                result.DataList.Add(element);
            }
            // The count is a separate query, so TotalUserCount covers all pages while DataList
            // holds only the requested page; Convert.ToInt32 turns a null scalar into 0.
            result.TotalUserCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(countProcess));
            result.Result = true;
            return result;
        }
        #endregion
    }
}
