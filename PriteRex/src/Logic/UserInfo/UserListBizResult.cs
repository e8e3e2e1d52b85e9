/*
 * Holds one page of user rows and the total user count. The list exists from construction, so
 * callers add rows to DataList rather than assigning a new list.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用户一览的一页
    /// </summary>
    public class UserListBizResult : BizResult
    {
        #region Public 属性

        private readonly List<UserListBizResultElement> dataList_ = new List<UserListBizResultElement>();

        /// <summary>
        /// 这一页的用户
        /// </summary>
        public List<UserListBizResultElement> DataList
        {
            get { return dataList_; }
        }

        /// <summary>
        /// 通常状态的用户总数
        /// </summary>
        public int TotalUserCount { get; set; }

        #endregion
    }
}
