/*
 * Inserts one salesdetails line linking a sales id to a product with its amount and subtotal; one
 * call covers one order line.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 注文の一行を登録する
    /// </summary>
    public class InsertOrdersDetailsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertOrdersDetailsDalProcess p = (InsertOrdersDetailsDalProcess)param;
            UDICommand = "insert into salesdetails (salesid, productid, amount, subtotal) values (?, ?, ?, ?)";
            Parameters = new object[] { p.SalesID, p.ProductID, p.Amount, p.Subtotal };
        }
    }
}
