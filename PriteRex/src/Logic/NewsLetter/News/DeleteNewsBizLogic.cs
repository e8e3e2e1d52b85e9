/*
 * Deletes one news item by ID through the DAL, joining the caller's transaction when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// ニュースを削除する
    /// </summary>
    public class DeleteNewsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteNewsBizProcess process = (DeleteNewsBizProcess)param;
            DeleteNewsDalProcess dp = new DeleteNewsDalProcess();
            dp.NewsID = process.NewsID;
            DeleteNewsDalFetch fetch = new DeleteNewsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The affected-row count is discarded, so Result is true even when no news item had
            // that ID, unlike DeleteGroupBizLogic, which returns false for zero rows.
            fetch.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
