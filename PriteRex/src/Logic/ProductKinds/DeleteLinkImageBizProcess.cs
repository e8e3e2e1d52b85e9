using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    /// <summary>
    /// DeleteLinkImageBizLogic のパラメータ
    /// </summary>
    public class DeleteLinkImageBizProcess : BizProcessParm
    {
        /// <summary>商品種別ID</summary>
        public string ID { get; set; }
    }
}
