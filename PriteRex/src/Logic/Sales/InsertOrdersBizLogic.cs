/*
 * Records an order: copies the header fields into a DAL parameter with the status set to the
 * DataStatus.Normal name, inserts the header row, reads back the new sales ID, and then inserts
 * one detail row for each element enumerated from the parameter, each tagged with that ID. Every
 * fetch joins the caller's transaction only when one is set. If the header insert changes no row,
 * the call returns Result false before any line is written. Otherwise ResultData carries the new
 * ID as an int.
 */
namespace PriteRex.Logic.Sales
{
    using System;
    using PriteRex.Dal.Sales;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 注文とその行を登録する（新しい注文は Normal＝未処理）
    /// </summary>
    public class InsertOrdersBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertOrdersSalesBizProcess bp = (InsertOrdersSalesBizProcess)param;
            InsertOrdersSalesDalProcess dp = new InsertOrdersSalesDalProcess();
            dp.UserID = bp.UserID;
            dp.Zipcode = bp.Zipcode;
            dp.Address = bp.Address;
            dp.ArrivalTime = bp.ArrivalTime;
            dp.Remarks = bp.Remarks;
            dp.MonetaryAmount = bp.MonetaryAmount;
            dp.PurchaseDate = bp.PurchaseDate;
            dp.Status = DataStatus.Normal.ToString();

            DalUdiFetch sales = new InsertOrdersSalesDalFetch();
            DalScalarFetch salesIdFetch = new GetNewSalesIDDalFetch();
            if (SylarelTransaction != null)
            {
                sales.JoinTransaction(SylarelTransaction);
                salesIdFetch.JoinTransaction(SylarelTransaction);
            }
            // The ID is read only after the header insert has succeeded, because it belongs to
            // that row.
            if (sales.UDIExecuteLogic(dp) == 0)
            {
                return new BizResult() { Result = false };
            }
            // The scalar is converted with Convert.ToInt32, which throws on a value that is not
            // numeric.
            int id = Convert.ToInt32(salesIdFetch.ScalarExecuteLogic(dp));

            // With zero elements the order still gets a header, no lines and Result true. The row
            // count of each line insert is not checked.
            foreach (InsertOrdersDetailsBizProcessElement element in bp)
            {
                InsertOrdersDetailsDalProcess line = new InsertOrdersDetailsDalProcess();
                line.SalesID = id;
                // ProductID arrives as text. For example, "12" becomes 12, and text that is not
                // numeric throws a FormatException.
                line.ProductID = Convert.ToInt32(element.ProductID);
                line.Amount = element.Amount;
                line.Subtotal = element.Subtotal;
                DalUdiFetch details = new InsertOrdersDetailsDalFetch();
                if (SylarelTransaction != null)
                {
                    details.JoinTransaction(SylarelTransaction);
                }
                details.UDIExecuteLogic(line);
            }
            return new BizResult() { Result = true, ResultData = id };
        }
    }
}
