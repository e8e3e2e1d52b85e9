/*
 * Loads the header of one order from GetOneOrderMasterDalFetch: user, zip code, address, arrival
 * time, remarks, total and purchase date. The SalesID text is parsed to an int, and the caller's
 * transaction is joined when one is set.
 */
namespace PriteRex.Logic.Sales
{
    using System;
    using PriteRex.Dal.Sales;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一つの注文の内容を取得する
    /// </summary>
    public class GetOneOrderMasterBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SalesIDDalProcess dp = new SalesIDDalProcess();
            // Parsed the same way as in GetOneOrderDetailsBizLogic, so null becomes 0 and
            // non-numeric text throws.
            dp.SalesID = Convert.ToInt32(((GetOneOrderMasterBizProcess)param).SalesID);

            DalSelectFetch fetch = new GetOneOrderMasterDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            DalSelectResult dalResult = fetch.SelectExecuteLogic(dp);
            GetOneOrderMasterBizResult result = new GetOneOrderMasterBizResult();
            // With no matching order, the fresh result is returned with Result false and all
            // fields at their defaults.
            if (dalResult.Count == 0)
            {
                return result;
            }
            // Only the first row is read; any further rows are ignored.
            GetOneOrderMasterDalResultElement order = (GetOneOrderMasterDalResultElement)dalResult[0];
            result.UserID = order.UserID;
            result.Zipcode = order.Zipcode;
            result.Address = order.Address;
            result.ArrivalTime = order.ArrivalTime;
            result.Remarks = order.Remarks;
            result.MonetaryAmount = order.MonetaryAmount;
            result.PurchaseDate = order.PurchaseDate;
            result.Result = true;
            return result;
        }
    }
}
