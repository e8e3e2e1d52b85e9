using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 登录新组的参数
    /// </summary>
    public class InsertGroupBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }

        #endregion
    }
}
