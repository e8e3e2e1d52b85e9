/*
 * Counts a tag's news items with a scalar DAL query and returns the number as an int in
 * ResultData, joining the caller's transaction when one is set.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// タグの公開中のニュースの件数（ResultData）
    /// </summary>
    public class GetNewsCountBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetNewsCountDalProcess dp = new GetNewsCountDalProcess();
            dp.TagID = ((GetNewsCountBizProcess)param).TagID;

            GetNewsCountDalFetch fetch = new GetNewsCountDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            BizResult result = new BizResult();
            // Convert.ToInt32 turns a null scalar into 0 and also accepts a long or decimal count
            // from the provider.
            result.ResultData = Convert.ToInt32(fetch.ScalarExecuteLogic(dp));
            result.Result = true;
            return result;
        }
    }
}
