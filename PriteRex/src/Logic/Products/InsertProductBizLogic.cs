/*
 * Adds a product. ToDalProcess copies the parameter into an InsertUpdateProductDalProcess, and the
 * insert fetch reports success when at least one row changes. UpdateProductBizLogic calls the same
 * ToDalProcess, so both operations share one field mapping.
 */
namespace PriteRex.Logic.Products
{
    using PriteRex.Dal.Products;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品を追加する
    /// </summary>
    public class InsertProductBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DalUdiFetch fetch = new InsertProductDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The cast throws InvalidCastException if param is not an
            // InsertUpdateProductBizProcess.
            return new BizResult() { Result = fetch.UDIExecuteLogic(ToDalProcess((InsertUpdateProductBizProcess)param)) > 0 };
        }

        /// <summary>
        /// 商品の値を Dal のパラメータに移す（UpdateProductBizLogic も使う）
        /// </summary>
        internal static InsertUpdateProductDalProcess ToDalProcess(InsertUpdateProductBizProcess bp)
        {
            // Any field added to InsertUpdateProductBizProcess has to be copied here, or both
            // insert and update will silently drop it.
            InsertUpdateProductDalProcess dp = new InsertUpdateProductDalProcess();
            // ID is copied for inserts too, even though only updates use it.
            dp.ID = bp.ID;
            dp.KindsID = bp.KindsID;
            dp.ProductID = bp.ProductID;
            dp.Name = bp.Name;
            dp.ProductOrder = bp.ProductOrder;
            dp.Price = bp.Price;
            dp.StockCount = bp.StockCount;
            dp.OutLine = bp.OutLine;
            dp.Details = bp.Details;
            dp.MetaKeyword = bp.MetaKeyword;
            dp.ImagePath = bp.ImagePath;
            dp.RegistDatetime = bp.RegistDatetime;
            return dp;
        }
    }
}
