/*
 * Clears one product kind's link image by setting it to an empty string while keeping the row, and
 * the id comes from ProductKindsIDDalProcess.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 商品種別のリンク画像を外す
    /// </summary>
    public class DeleteLinkImageDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "update productkinds set linkimage = '' where id = ?";
            Parameters = new object[] { ((ProductKindsIDDalProcess)param).ID };
        }
    }
}
