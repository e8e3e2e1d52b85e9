/*
 * Updates one product from an InsertUpdateProductDalProcess and chooses between two statements, so
 * an edit that gives no new image keeps the stored image path.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品を更新する
    /// </summary>
    public class UpdateProductDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertUpdateProductDalProcess p = (InsertUpdateProductDalProcess)param;
            // 画像が指定されなければ今の画像のまま
            if (p.ImagePath == null)
            {
                // Without imagepath there are ten set placeholders plus the id, so the list holds
                // eleven values with ID last.
                UDICommand = "update products set kindsid = ?, productid = ?, productname = ?, productorder = ?, price = ?, stockcount = ?, outline = ?, details = ?, metakeyword = ?, registdatetime = ? where id = ?";
                Parameters = new object[] { p.KindsID, p.ProductID, p.Name, p.ProductOrder, p.Price, p.StockCount, p.OutLine, p.Details, p.MetaKeyword, p.RegistDatetime, p.ID };
                return;
            }
            // Any ImagePath that is not null, including an empty string, is written over
            // imagepath, and ID stays last to match the where clause.
            UDICommand = "update products set kindsid = ?, productid = ?, productname = ?, productorder = ?, price = ?, stockcount = ?, outline = ?, details = ?, metakeyword = ?, imagepath = ?, registdatetime = ? where id = ?";
            Parameters = new object[] { p.KindsID, p.ProductID, p.Name, p.ProductOrder, p.Price, p.StockCount, p.OutLine, p.Details, p.MetaKeyword, p.ImagePath, p.RegistDatetime, p.ID };
        }
    }
}
