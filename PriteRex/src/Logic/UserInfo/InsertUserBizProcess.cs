using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    public class InsertUserBizProcess : BizProcessParm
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

        /// <summary>
        /// 昵称
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// 用户所属组
        /// </summary>
        public int UserGroup { get; set; }

        #endregion
    }
}
