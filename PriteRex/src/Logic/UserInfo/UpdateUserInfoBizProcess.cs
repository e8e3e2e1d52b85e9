/*
 * Business-layer input for updating a user's friendly name, password and group, with the user
 * picked by UserName.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    public class UpdateUserInfoBizProcess : BizProcessParm
    {
        #region 构造函数
        public UpdateUserInfoBizProcess()
        {
        }
        #endregion

        #region Public 属性

        /// <summary>
        /// Null until set, and used as given by this type.
        /// </summary>
        private string userName_;

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return userName_; }
            set { userName_ = value; }
        }

        /// <summary>
        /// Null until set; this type does not sanitize or limit it.
        /// </summary>
        private string friendlyName_;

        /// <summary>
        /// 昵称
        /// </summary>
        public string FriendlyName
        {
            get { return friendlyName_; }
            set { friendlyName_ = value; }
        }

        /// <summary>
        /// This type neither hashes nor checks the value; it only carries what the caller supplies.
        /// </summary>
        private string password_;

        /// <summary>
        /// 新密码，Md5Cryptogram.Md5Hash 的散列值（不变时为 null）
        /// </summary>
        public string Password
        {
            get { return password_; }
            set { password_ = value; }
        }

        /// <summary>
        /// An int that defaults to 0 when the caller does not set it.
        /// </summary>
        private int userGroup_;

        /// <summary>
        /// 用户所属组
        /// </summary>
        public int UserGroup
        {
            get { return userGroup_; }
            set { userGroup_ = value; }
        }
        
        #endregion
    }
}
