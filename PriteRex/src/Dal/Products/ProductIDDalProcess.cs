using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品IDだけのパラメータ（削除、取得）
    /// </summary>
    public class ProductIDDalProcess : FetchProcessParam
    {
        /// <summary>商品ID</summary>
        public int ID { get; set; }
    }
}
