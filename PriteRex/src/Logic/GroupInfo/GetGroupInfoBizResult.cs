using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 组（Result 为 false 时组不存在）
    /// </summary>
    public class GetGroupInfoBizResult : BizResult
    {
        #region Public 属性

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }

        #endregion
    }
}
