using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 检查用户名是否已被使用的参数
    /// </summary>
    public class UserExistCheckBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserID { get; set; }

        #endregion
    }
}
