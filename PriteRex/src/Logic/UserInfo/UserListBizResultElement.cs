using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用户一览的一行
    /// </summary>
    public class UserListBizResultElement : BizResultElement
    {
        #region Public 属性

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// 用户所属组的 ID（没有组时为 -1）
        /// </summary>
        public int UserGroupID { get; set; }

        /// <summary>
        /// 用户所属组的名称
        /// </summary>
        public string UserGroupName { get; set; }

        #endregion
    }
}
