using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    public class ForgotPasswordBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 新密码，Md5Cryptogram.Md5Hash 的散列值
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 重置密码的代码（InsertCodeBizLogic 登录的）
        /// </summary>
        public string Code { get; set; }

        #endregion
    }
}
