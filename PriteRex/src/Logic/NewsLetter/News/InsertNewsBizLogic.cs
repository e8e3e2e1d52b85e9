/*
 * Adds a news item: the title, content and tag ID are passed through as given, and the
 * registration time string is parsed into a DateTime before the DAL insert, which joins the
 * caller's transaction when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// ニュースを追加する
    /// </summary>
    public class InsertNewsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertNewsBizProcess process = (InsertNewsBizProcess)param;
            InsertNewsDalProcess dp = new InsertNewsDalProcess();
            dp.NewsTitle = process.NewsTitle;
            dp.NewsContent = process.NewsContent;
            dp.NewsTagId = process.NewsTag;
            // DateTime.Parse uses the current culture and throws for text it cannot read, before
            // anything is written.
            dp.RegDatetime = System.DateTime.Parse(process.RegDatetime);
            InsertNewsDalFetch fetch = new InsertNewsDalFetch();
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
