/*
 * Loads the lines of one order. SalesID is parsed into a SalesIDDalProcess,
 * GetOneOrderDetailsDalFetch is run, and the name, number, price, amount and subtotal of each line
 * go into GetOneOrderDetailsBizResult.
 */
namespace PriteRex.Logic.Sales
{
    using System;
    using PriteRex.Dal.Sales;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一つの注文の行を商品の名前、番号、単価とともに取得する
    /// </summary>
    public class GetOneOrderDetailsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SalesIDDalProcess dp = new SalesIDDalProcess();
            // Convert.ToInt32 turns null into 0. It throws FormatException on non-numeric text and
            // OverflowException for values outside the int range.
            dp.SalesID = Convert.ToInt32(((GetOneOrderDetailsBizProcess)param).SalesID);

            DalSelectFetch fetch = new GetOneOrderDetailsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            GetOneOrderDetailsBizResult result = new GetOneOrderDetailsBizResult();
            // Subtotal is copied from the row, not computed from price times amount. An order with
            // no lines gives an empty DataList with Result true.
            foreach (GetOneOrderDetailsDalResultElement line in fetch.SelectExecuteLogic(dp))
            {
                GetOneOrderDetailsBizResultElement element = new GetOneOrderDetailsBizResultElement();
                element.ProductName = line.ProductName;
                element.ProductNumber = line.ProductNumber;
                element.ProductPrice = line.ProductPrice;
                element.Amount = line.Amount;
                element.Subtotal = line.Subtotal;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
