/*
 * Overwrites every editable column of one product kind from an UpdateProductKindsDalProcess,
 * binding ID last because its placeholder is in the where clause, and culture is left unchanged.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 商品種別を更新する
    /// </summary>
    public class UpdateProductKindsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateProductKindsDalProcess process = (UpdateProductKindsDalProcess)param;
            UDICommand = "update productkinds set kindname = ?, details = ?, kindorder = ?, metakeyword = ?, linkimage = ? where id = ?";
            Parameters = new object[] { process.KindName, process.Details, process.KindOrder, process.MetaKeyword, process.LinkImage, process.ID };
        }
    }
}
