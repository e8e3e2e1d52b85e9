using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// DeleteLinkImageBizLogic のパラメータ
    /// </summary>
    public class DeleteLinkImageBizProcess : BizProcessParm
    {
        /// <summary>ページID</summary>
        public string PageID { get; set; }
    }
}
