/*
 * Fetches one news item by ID and copies its title, content, registration time and tag ID into the
 * result. Result is set true only when the query returns a row; otherwise those fields keep their
 * default null.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// 一つのニュースを取得する
    /// </summary>
    public class GetOneNewsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetOneNewsDalProcess dp = new GetOneNewsDalProcess();
            dp.NewsID = ((GetOneNewsBizProcess)param).NewsID;

            GetOneNewsDalFetch fetch = new GetOneNewsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            DalSelectResult dalResult = fetch.SelectExecuteLogic(dp);

            GetOneNewsBizResult result = new GetOneNewsBizResult();
            if (dalResult.Count > 0)
            {
                // Only the first row is used, and the cast expects the DAL to return
                // GetOneNewsDalResultElement rows.
                GetOneNewsDalResultElement news = (GetOneNewsDalResultElement)dalResult[0];
                result.NewsTitle = news.NewsTitle;
                result.NewsContent = news.NewsContent;
                // The registration time is copied as the string the DAL returns, with no date
                // parsing here.
                result.RegDatetime = news.RegDatetime;
                result.NewsTagId = news.NewsTagId;
                result.Result = true;
            }
            return result;
        }
    }
}
