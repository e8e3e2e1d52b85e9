/*
 * Holds the single value, UserID, that UserExistCheckBizLogic looks up as a user name.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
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
