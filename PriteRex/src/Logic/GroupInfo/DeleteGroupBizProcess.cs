using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 删除组的参数
    /// </summary>
    public class DeleteGroupBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 组的 ID
        /// </summary>
        public int GroupId { get; set; }

        #endregion
    }
}
