/*
 * Carries the group rows in a readonly list created with the result, so DataList is never null;
 * ListGroupInfoBizLogic appends to it in the DAL's order.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 组一览（ID 顺）
    /// </summary>
    public class ListGroupInfoBizResult : BizResult
    {
        #region Public 属性

        private readonly List<ListGroupInfoBizResultElement> dataList_ = new List<ListGroupInfoBizResultElement>();

        /// <summary>
        /// 组
        /// </summary>
        public List<ListGroupInfoBizResultElement> DataList
        {
            get { return dataList_; }
        }

        #endregion
    }
}
