using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用户规则的参数（appSettings 的同名设定）
    /// </summary>
    public class UserSettingBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 密码的有效天数
        /// </summary>
        public int UserPasswordExpires { get; set; }

        /// <summary>
        /// 自己注册的用户所属组的 ID
        /// </summary>
        public int NewRegistUserGroup { get; set; }

        /// <summary>
        /// 能用管理页面的组的 ID
        /// </summary>
        public int AdminPageUserGroup { get; set; }

        /// <summary>
        /// 能用内部页面的组的 ID（用 ; 分开）
        /// </summary>
        public string InternalPageUserGroup { get; set; }

        /// <summary>
        /// 用户页面是否使用验证码
        /// </summary>
        public bool IsUserUseVerifyImage { get; set; }

        /// <summary>
        /// 不能使用的昵称（用 ; 分开）
        /// </summary>
        public string ForbidsNickName { get; set; }

        #endregion
    }
}
