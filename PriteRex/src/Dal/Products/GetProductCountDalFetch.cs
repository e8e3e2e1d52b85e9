/*
 * Counts the products whose kindsid matches the KindsID of a GetProductCountDalProcess and returns
 * the count as one scalar, so a kind with no products gives 0.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品種別の商品数を取得する
    /// </summary>
    public class GetProductCountDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select count(*) from products where kindsid = ?";
            Parameters = new object[] { ((GetProductCountDalProcess)param).KindsID };
        }
    }
}
