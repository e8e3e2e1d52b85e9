/*
 * Inserts a product row from an InsertUpdateProductDalProcess, binding the eleven values in column
 * order, including the image path and registration time. The process's ID is not used here.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品を追加する
    /// </summary>
    public class InsertProductDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertUpdateProductDalProcess p = (InsertUpdateProductDalProcess)param;
            UDICommand = "insert into products (kindsid, productid, productname, productorder, price, stockcount, outline, details, metakeyword, imagepath, registdatetime) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            Parameters = new object[] { p.KindsID, p.ProductID, p.Name, p.ProductOrder, p.Price, p.StockCount, p.OutLine, p.Details, p.MetaKeyword, p.ImagePath, p.RegistDatetime };
        }
    }
}
