/*
 * Parses the string product-kind ID and runs the delete fetch. It reports success only when at
 * least one row is removed.
 */
namespace PriteRex.Logic.ProductKinds
{
    using System;
    using PriteRex.Dal.ProductKinds;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品種別を削除する
    /// </summary>
    public class DeleteProductKindsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ProductKindsIDDalProcess dp = new ProductKindsIDDalProcess();
            // A null ID becomes 0, while non-numeric text throws FormatException before any
            // database work happens.
            dp.ID = Convert.ToInt32(((DeleteProductKindsBizProcess)param).ID);

            DalUdiFetch fetch = new DeleteProductKindsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // If zero rows are affected, Result is false.
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
