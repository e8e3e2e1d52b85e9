using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用户验证结果（Result 为 false 时其他属性没有值）
    /// </summary>
    public class ValidationUserBizResult : BizResult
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

        /// <summary>
        /// 这次登录的令牌（每次验证成功都重新生成）
        /// </summary>
        public string UserToken { get; set; }

        /// <summary>
        /// 最后修改密码的日期
        /// </summary>
        public DateTime LastChangePasswordDate { get; set; }

        #endregion
    }
}
