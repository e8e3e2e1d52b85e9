using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// GetPageAuthSettingBizLogic のパラメータ
    /// </summary>
    public class GetPageAuthSettingBizProcess : BizProcessParm
    {
        /// <summary>ページID</summary>
        public int PageId { get; set; }
    }
}
