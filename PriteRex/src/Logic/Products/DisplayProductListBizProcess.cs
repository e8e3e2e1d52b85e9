using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Products
{
    /// <summary>
    /// DisplayProductListBizLogic のパラメータ（PageIndex と OnePageMaxItemsCount でページを選ぶ）
    /// </summary>
    public class DisplayProductListBizProcess : BizProcessParm
    {
        /// <summary>商品種別ID</summary>
        public string KindsID { get; set; }
    }
}
