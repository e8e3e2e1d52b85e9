/*
 * Adds one to a product's click count, taking the id as a string from UpdateClickCountDalProcess
 * and binding it to the where clause.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品の閲覧回数に1を足す
    /// </summary>
    public class UpdateClickCountDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "update products set clickcount = clickcount + 1 where id = ?";
            Parameters = new object[] { ((UpdateClickCountDalProcess)param).ID };
        }
    }
}
