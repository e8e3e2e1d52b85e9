/*
 * Inserts a product kind row from an InsertProductKindsDalProcess, binding the six values to the
 * placeholders in column order, and no id value is supplied by this statement.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 商品種別を追加する
    /// </summary>
    public class InsertProductKindsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertProductKindsDalProcess process = (InsertProductKindsDalProcess)param;
            UDICommand = "insert into productkinds (culture, kindname, details, kindorder, metakeyword, linkimage) values (?, ?, ?, ?, ?, ?)";
            Parameters = new object[] { process.Culture, process.KindName, process.Details, process.KindOrder, process.MetaKeyword, process.LinkImage };
        }
    }
}
