using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Products
{
    /// <summary>
    /// GetProductDetailsBizLogic のパラメータ
    /// </summary>
    public class GetProductDetailsBizProcess : BizProcessParm
    {
        /// <summary>商品ID</summary>
        public string ID { get; set; }
    }
}
