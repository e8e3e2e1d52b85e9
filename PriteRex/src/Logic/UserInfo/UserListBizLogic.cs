/*
 * Builds one page of the user list plus the total user count. The page query uses the paging
 * values from the base parameter, and each row is copied with its friendly name and group name
 * decoded. A separate count query fills TotalUserCount, and both fetches join SylarelTransaction
 * when one is set.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using System;
using PriteRex.Dal.UserInfo;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 通常状态的用户一览的一页和用户总数
    /// </summary>
    public class UserListBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            UserListDalProcess dp = new UserListDalProcess();
            dp.PageIndex = param.PageIndex;
            dp.OnePageMaxItemsCount = param.OnePageMaxItemsCount;

            UserListDalFetch df = new UserListDalFetch();
            UserCountDalFetch countFetch = new UserCountDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
                countFetch.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            UserListBizResult result = new UserListBizResult();
            foreach (UserListDalResultElement user in df.SelectExecuteLogic(dp))
            {
                UserListBizResultElement element = new UserListBizResultElement();
                element.UserName = user.UserName;
                element.FriendlyName = StringUtility.StringDecode(user.FriendlyName);
                element.UserGroupID = user.UserGroupID;
                element.UserGroupName = StringUtility.StringDecode(user.UserGroupName);
                result.DataList.Add(element);
            }
            // The count runs with no parameter and ignores paging. With PageIndex 2 and 20 per
            // page, DataList holds up to 20 rows, while a count of 45 lets the caller work out 3
            // pages.
            result.TotalUserCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(null));
            result.Result = true;
            return result;
        }
        #endregion
    }
}
