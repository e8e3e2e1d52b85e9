using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserShoppingInfo
{
    /// <summary>
    /// 给所有会员发邮件的参数
    /// </summary>
    public class AllMemberMailBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 邮件的标题
        /// </summary>
        public string MailTitle { get; set; }

        /// <summary>
        /// 邮件的内容
        /// </summary>
        public string MailContent { get; set; }

        #endregion
    }
}
