/*
 * Parses the string product ID and runs the delete fetch. It reports success only when at least
 * one row is removed.
 */
namespace PriteRex.Logic.Products
{
    using System;
    using PriteRex.Dal.Products;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品を削除する
    /// </summary>
    public class DeleteProductBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ProductIDDalProcess dp = new ProductIDDalProcess();
            // A null ID becomes 0, and non-numeric text throws FormatException.
            dp.ID = Convert.ToInt32(((DeleteProductBizProcess)param).ID);

            DalUdiFetch fetch = new DeleteProductDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // If zero rows are affected, Result is false.
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
