/*
 * Inserts one sales row from InsertOrdersSalesDalProcess. The statement gives no id back, so
 * GetNewSalesIDDalFetch reads it with the same parameter object.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 注文を登録する
    /// </summary>
    public class InsertOrdersSalesDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertOrdersSalesDalProcess p = (InsertOrdersSalesDalProcess)param;
            UDICommand = "insert into sales (userid, zipcode, address, arrivaltime, remarks, monetaryamount, purchasedate, status) values (?, ?, ?, ?, ?, ?, ?, ?)";
            // Values must follow the eight listed columns in order, ending with status.
            Parameters = new object[] { p.UserID, p.Zipcode, p.Address, p.ArrivalTime, p.Remarks, p.MonetaryAmount, p.PurchaseDate, p.Status };
        }
    }
}
