using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Products
{
    /// <summary>
    /// DeleteProductBizLogic のパラメータ
    /// </summary>
    public class DeleteProductBizProcess : BizProcessParm
    {
        /// <summary>商品ID</summary>
        public string ID { get; set; }
    }
}
