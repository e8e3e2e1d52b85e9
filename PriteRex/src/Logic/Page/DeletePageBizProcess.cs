using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// DeletePageBizLogic のパラメータ
    /// </summary>
    public class DeletePageBizProcess : BizProcessParm
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }
    }
}
