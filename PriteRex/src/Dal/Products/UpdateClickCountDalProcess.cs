using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 閲覧回数を増やす商品のパラメータ
    /// </summary>
    public class UpdateClickCountDalProcess : FetchProcessParam
    {
        /// <summary>商品ID</summary>
        public string ID { get; set; }
    }
}
