/*
 * Deletes the product kind row whose id matches the ID of a ProductKindsIDDalProcess, and an id
 * that matches no row deletes nothing.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 商品種別を削除する
    /// </summary>
    public class DeleteProductKindsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from productkinds where id = ?";
            Parameters = new object[] { ((ProductKindsIDDalProcess)param).ID };
        }
    }
}
