using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    /// <summary>
    /// GetProductKindsDetailsBizLogic のパラメータ
    /// </summary>
    public class GetProductKindsDetailsBizProcess : BizProcessParm
    {
        /// <summary>商品種別ID</summary>
        public string ID { get; set; }
    }
}
