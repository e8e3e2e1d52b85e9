/*
 * Loads one product by its numeric ID. The string parameter is parsed, the details fetch is run,
 * and all fields of the first row are copied into the result. Result is set to true only when a
 * row is found.
 */
namespace PriteRex.Logic.Products
{
    using System;
    using PriteRex.Dal.Products;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一つの商品を取得する
    /// </summary>
    public class GetProductDetailsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ProductIDDalProcess dp = new ProductIDDalProcess();
            // Convert.ToInt32 turns a null ID into 0 and throws FormatException on non-numeric
            // text.
            dp.ID = Convert.ToInt32(((GetProductDetailsBizProcess)param).ID);

            DalSelectFetch fetch = new GetProductDetailsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            DalSelectResult dalResult = fetch.SelectExecuteLogic(dp);
            GetProductDetailsBizResult result = new GetProductDetailsBizResult();
            // When no product matches, the empty result is returned and this method never sets
            // Result to true.
            if (dalResult.Count == 0)
            {
                return result;
            }
            // Only the first row is used.
            GetProductDetailsDalResultElement product = (GetProductDetailsDalResultElement)dalResult[0];
            result.ProductID = product.ProductID;
            result.Name = product.Name;
            result.KindsID = product.KindsID;
            result.ProductOrder = product.ProductOrder;
            result.Price = product.Price;
            result.StockCount = product.StockCount;
            result.OutLine = product.OutLine;
            result.Details = product.Details;
            result.MetaKeyword = product.MetaKeyword;
            result.ImagePath = product.ImagePath;
            result.Result = true;
            return result;
        }
    }
}
