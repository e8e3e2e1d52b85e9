/*
 * Updates a product kind. The string ID is parsed and the other fields are copied unchanged into
 * the update process. Success means at least one row changed.
 */
namespace PriteRex.Logic.ProductKinds
{
    using System;
    using PriteRex.Dal.ProductKinds;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品種別を更新する
    /// </summary>
    public class UpdateProductKindsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateProductKindsBizProcess bp = (UpdateProductKindsBizProcess)param;
            UpdateProductKindsDalProcess dp = new UpdateProductKindsDalProcess();
            // A null ID becomes 0, and non-numeric text throws FormatException before the update
            // runs.
            dp.ID = Convert.ToInt32(bp.ID);
            dp.KindName = bp.KindName;
            dp.Details = bp.Details;
            dp.KindOrder = bp.KindOrder;
            dp.MetaKeyword = bp.MetaKeyword;
            dp.LinkImage = bp.LinkImage;

            DalUdiFetch fetch = new UpdateProductKindsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // If no row matches the ID, Result is false.
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
