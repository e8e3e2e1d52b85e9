/*
 * Loads one product kind by ID. The string ID is parsed, the details fetch is run, and the fields
 * of the first row are copied into the result. Only when a row exists is Result set to true.
 */
namespace PriteRex.Logic.ProductKinds
{
    using System;
    using PriteRex.Dal.ProductKinds;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一つの商品種別を取得する
    /// </summary>
    public class GetProductKindsDetailsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ProductKindsIDDalProcess dp = new ProductKindsIDDalProcess();
            // Convert.ToInt32 maps a null ID to 0 and throws FormatException on non-numeric text.
            dp.ID = Convert.ToInt32(((GetProductKindsDetailsBizProcess)param).ID);

            DalSelectFetch fetch = new GetProductKindsDetailsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            DalSelectResult dalResult = fetch.SelectExecuteLogic(dp);
            GetProductKindsDetailsBizResult result = new GetProductKindsDetailsBizResult();
            // When there are no rows, the empty result is returned at once, and this method never
            // sets Result to true.
            if (dalResult.Count == 0)
            {
                return result;
            }
            // Only the first row is read, and any further rows are ignored.
            GetProductKindsDetailsDalResultElement kind = (GetProductKindsDetailsDalResultElement)dalResult[0];
            result.Name = kind.Name;
            result.Details = kind.Details;
            result.KindOrder = kind.KindOrder;
            result.MetaKeyword = kind.MetaKeyword;
            result.LinkImage = kind.LinkImage;
            result.Result = true;
            return result;
        }
    }
}
