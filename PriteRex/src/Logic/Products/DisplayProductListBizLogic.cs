/*
 * Reads one page of products for a product kind, plus that kind's total product count. Two
 * separate process objects are used. The count process receives KindsID as the original string,
 * while the page process receives it parsed to an int together with the paging values. Both
 * fetches join the active transaction when there is one.
 */
namespace PriteRex.Logic.Products
{
    using System;
    using PriteRex.Dal.Products;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品種別の商品を1ページ分と、その種別の商品数を取得する
    /// </summary>
    public class DisplayProductListBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DisplayProductListBizProcess bp = (DisplayProductListBizProcess)param;

            GetProductCountDalProcess countProcess = new GetProductCountDalProcess();
            countProcess.KindsID = bp.KindsID;
            DalScalarFetch countFetch = new GetProductCountDalFetch();

            DisplayProductListDalProcess dp = new DisplayProductListDalProcess();
            // Convert.ToInt32 throws FormatException on a non-numeric KindsID, which happens
            // before any query runs.
            dp.KindsID = Convert.ToInt32(bp.KindsID);
            dp.PageIndex = bp.PageIndex;
            dp.OnePageMaxItemsCount = bp.OnePageMaxItemsCount;
            DalSelectFetch fetch = new DisplayProductListDalFetch();

            if (SylarelTransaction != null)
            {
                countFetch.JoinTransaction(SylarelTransaction);
                fetch.JoinTransaction(SylarelTransaction);
            }

            DisplayProductListBizResult result = new DisplayProductListBizResult();
            // The count is read before the page. A null scalar becomes 0 through Convert.ToInt32.
            result.TotalProductCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(countProcess));
            // The rows are copied in the order the fetch returns them, and only the listing fields
            // are kept.
            foreach (DisplayProductListDalResultElement product in fetch.SelectExecuteLogic(dp))
            {
                DisplayProductListBizResultElement element = new DisplayProductListBizResultElement();
                element.ID = product.ID;
                element.Name = product.Name;
                element.Price = product.Price;
                element.StockCount = product.StockCount;
                element.ImagePath = product.ImagePath;
                result.DataList.Add(element);
            }
            // Result is true even when the page is empty.
            result.Result = true;
            return result;
        }
    }
}
