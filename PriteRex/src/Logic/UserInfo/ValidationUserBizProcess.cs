/*
 * Carries the user name and hashed password that ValidationUserBizLogic passes unchanged to the
 * Dal validation query.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    public class ValidationUserBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码，Md5Cryptogram.Md5Hash 的散列值
        /// </summary>
        public string Password { get; set; }

        #endregion
    }
}
