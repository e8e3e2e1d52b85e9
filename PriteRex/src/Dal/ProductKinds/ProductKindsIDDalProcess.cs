using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 商品種別IDだけのパラメータ（削除、リンク画像外し、取得）
    /// </summary>
    public class ProductKindsIDDalProcess : FetchProcessParam
    {
        /// <summary>商品種別ID</summary>
        public int ID { get; set; }
    }
}
