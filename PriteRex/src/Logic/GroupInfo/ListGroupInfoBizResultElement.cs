using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 组一览的一行
    /// </summary>
    public class ListGroupInfoBizResultElement : BizResultElement
    {
        #region Public 属性

        /// <summary>
        /// 组的 ID
        /// </summary>
        public string GroupID { get; set; }

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }

        #endregion
    }
}
