using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 一覧の商品種別
    /// </summary>
    public class DisplayProductKindsListDalResultElement : DalSelectResultElement
    {
        /// <summary>商品種別ID</summary>
        public string ID { get; set; }

        /// <summary>商品種別名</summary>
        public string Name { get; set; }
    }
}
