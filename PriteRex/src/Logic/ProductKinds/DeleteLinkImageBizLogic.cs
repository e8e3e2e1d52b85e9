/*
 * Parses the string product-kind ID to an int and runs the link-image delete fetch. It reports
 * success only when at least one row changes.
 */
namespace PriteRex.Logic.ProductKinds
{
    using System;
    using PriteRex.Dal.ProductKinds;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品種別のリンク画像を外す
    /// </summary>
    public class DeleteLinkImageBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ProductKindsIDDalProcess dp = new ProductKindsIDDalProcess();
            // Convert.ToInt32 maps a null string to 0, throws FormatException on non-numeric text,
            // and throws OverflowException outside the int range.
            dp.ID = Convert.ToInt32(((DeleteLinkImageBizProcess)param).ID);

            DalUdiFetch fetch = new DeleteLinkImageDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // If no row is affected, for example because the ID is unknown, the result is false.
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
