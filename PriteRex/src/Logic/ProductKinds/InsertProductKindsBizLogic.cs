/*
 * Adds a product kind by copying every field from the parameter into the insert process without
 * conversion. KindOrder therefore stays a string. Success means the insert fetch affected at least
 * one row.
 */
namespace PriteRex.Logic.ProductKinds
{
    using PriteRex.Dal.ProductKinds;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 商品種別を追加する
    /// </summary>
    public class InsertProductKindsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertProductKindsBizProcess bp = (InsertProductKindsBizProcess)param;
            InsertProductKindsDalProcess dp = new InsertProductKindsDalProcess();
            dp.Culture = bp.Culture;
            dp.KindName = bp.KindName;
            dp.Details = bp.Details;
            dp.KindOrder = bp.KindOrder;
            dp.MetaKeyword = bp.MetaKeyword;
            dp.LinkImage = bp.LinkImage;

            DalUdiFetch fetch = new InsertProductKindsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // If the insert affects zero rows, Result is false and no exception is raised here.
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
