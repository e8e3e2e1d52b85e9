using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    /// <summary>
    /// 一覧の商品種別
    /// </summary>
    public class DisplayProductKindsListBizResultElement : BizResultElement
    {
        /// <summary>商品種別ID</summary>
        public string ID { get; set; }

        /// <summary>商品種別名</summary>
        public string Name { get; set; }
    }
}
