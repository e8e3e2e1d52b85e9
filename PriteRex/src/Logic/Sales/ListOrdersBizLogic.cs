/*
 * Searches orders by copying the user ID, sales ID and status into a DAL parameter and running one
 * select, which joins the caller's transaction when one is set. Each returned row's sales ID,
 * user, purchase date, amount and status are copied into a new result element. Result is always
 * true, so no match gives an empty DataList rather than a failure.
 */
namespace PriteRex.Logic.Sales
{
    using PriteRex.Dal.Sales;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 注文を会員ID、注文番号、状態で検索する（新しい順）
    /// </summary>
    public class ListOrdersBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListOrdersBizProcess bp = (ListOrdersBizProcess)param;
            ListOrdersDalProcess dp = new ListOrdersDalProcess();
            dp.UserID = bp.UserID;
            dp.SalesId = bp.SalesId;
            dp.Status = bp.Status;

            DalSelectFetch fetch = new ListOrdersDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            ListOrdersBizResult result = new ListOrdersBizResult();
            // Rows keep the order the select returns them in. They are stored as BizResultElement,
            // so readers cast them back to ListOrdersBizResultElement.
            foreach (ListOrdersDalResultElement order in fetch.SelectExecuteLogic(dp))
            {
                ListOrdersBizResultElement element = new ListOrdersBizResultElement();
                element.SalesID = order.SalesID;
                element.UserID = order.UserID;
                element.PurchaseDate = order.PurchaseDate;
                element.MonetaryAmount = order.MonetaryAmount;
                element.Status = order.Status;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
