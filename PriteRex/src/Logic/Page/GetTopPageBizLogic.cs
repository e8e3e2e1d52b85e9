/*
 * Reads the top page ID for a culture as a scalar. It joins the caller's transaction when one is
 * set.
 */
namespace PriteRex.Logic.Page
{
    using PriteRex.Dal.Page;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// カルチャーのトップページのIDを取得する（ResultData）
    /// </summary>
    public class GetTopPageBizLogic : BizLogic
    {
        /// <summary>
        /// Business logic
        /// </summary>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetTopPageDalProcess dp = new GetTopPageDalProcess();
            dp.Culture = ((GetTopPageBizProcess)param).Culture;

            DalScalarFetch fetch = new GetTopPageDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            BizResult result = new BizResult();
            // The raw scalar is stored unconverted, so callers must cast it.
            result.ResultData = fetch.ScalarExecuteLogic(dp);
            // Result reports whether an ID came back. A null scalar gives Result false with
            // ResultData null, and this is not an exception.
            result.Result = result.ResultData != null;
            return result;
        }
    }
}
