using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Products
{
    /// <summary>
    /// UpdateClickCountBizLogic のパラメータ
    /// </summary>
    public class UpdateClickCountBizProcess : BizProcessParm
    {
        /// <summary>商品ID</summary>
        public string ID { get; set; }
    }
}
