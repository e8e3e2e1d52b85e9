using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 取得一个用户的参数
    /// </summary>
    public class SingleUserInfoBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        #endregion
    }
}
