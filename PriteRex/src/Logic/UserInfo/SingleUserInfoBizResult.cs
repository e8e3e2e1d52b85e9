using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 一个用户（Result 为 false 时用户不存在）
    /// </summary>
    public class SingleUserInfoBizResult : BizResult
    {
        #region Public 属性

        /// <summary>
        /// 用户所属组的 ID
        /// </summary>
        public string UserGroup { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string FriendlyName { get; set; }

        #endregion
    }
}
