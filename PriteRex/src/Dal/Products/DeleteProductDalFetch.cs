/*
 * Deletes the product row whose id matches the ID of a ProductIDDalProcess, and an id that matches
 * no row deletes nothing.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品を削除する
    /// </summary>
    public class DeleteProductDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from products where id = ?";
            Parameters = new object[] { ((ProductIDDalProcess)param).ID };
        }
    }
}
