/*
 * Copies the four news fields into an update parameter and runs one update statement, joining the
 * caller's transaction when one is set. The return value of UDIExecuteLogic is not read, so Result
 * is true whenever the call returns without throwing.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// ニュースを更新する
    /// </summary>
    public class UpdateNewsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateNewsBizProcess process = (UpdateNewsBizProcess)param;
            UpdateNewsDalProcess dp = new UpdateNewsDalProcess();
            dp.NewsID = process.NewsID;
            dp.NewsTitle = process.NewsTitle;
            dp.NewsContent = process.NewsContent;
            // NewsTagId is passed on as a string, with no check that the tag exists.
            dp.NewsTagId = process.NewsTagId;
            UpdateNewsDalFetch fetch = new UpdateNewsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            fetch.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
