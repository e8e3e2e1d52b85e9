/*
 * Business-layer input naming the user whose details are fetched.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserShoppingInfo
{
    public class GetUserDetailsBizProcess : BizProcessParm
    {
        #region 构造函数
        public GetUserDetailsBizProcess()
        { }
        #endregion
        #region public 属性

        /// <summary>
        /// Held as a string and null until set.
        /// </summary>
        private string userID_;
        public string UserID
        {
            get { return userID_; }
            set { userID_ = value; }
        }
        #endregion
    }
}
