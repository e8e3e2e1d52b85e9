using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 删除用户的参数
    /// </summary>
    public class DeleteUserBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        #endregion
    }
}
