using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// 取得组的参数
    /// </summary>
    public class GetGroupInfoBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 组的 ID
        /// </summary>
        public int GroupId { get; set; }

        #endregion
    }
}
