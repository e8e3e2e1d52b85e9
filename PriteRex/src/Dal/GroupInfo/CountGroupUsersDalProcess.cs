/*
 * Parameter object carrying a list of strings for a group-user count fetch.
 */
using System.Collections.Generic;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.GroupInfo
{
    public class CountGroupUsersDalProcess : FetchProcessParam
    {
        #region 构造函数
        public CountGroupUsersDalProcess()
        { }
        #endregion
        #region public 属性

        /// <summary>
        /// Starts as null until a caller assigns a list.
        /// </summary>
        private List<string> groupList_;
        public List<string> GroupList
        {
            get { return groupList_; }
            set { groupList_ = value; }
        }
        #endregion
    }
}
