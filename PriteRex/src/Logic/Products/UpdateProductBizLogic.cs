/*
 * Updates a product through the shared InsertProductBizLogic.ToDalProcess mapping. Success means
 * at least one row changed.
 */
namespace PriteRex.Logic.Products
{
    using PriteRex.Dal.Products;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品を更新する
    /// </summary>
    public class UpdateProductBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DalUdiFetch fetch = new UpdateProductDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // If no row matches the ID, Result is false.
            return new BizResult() { Result = fetch.UDIExecuteLogic(InsertProductBizLogic.ToDalProcess((InsertUpdateProductBizProcess)param)) > 0 };
        }
    }
}
