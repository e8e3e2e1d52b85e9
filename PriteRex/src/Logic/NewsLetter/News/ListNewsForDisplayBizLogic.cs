/*
 * Builds the news list shown for one tag by reading the tag's news rows with one fetch and the
 * tag's post count with a separate scalar fetch. It then copies each row into a display element.
 * When a caller transaction is set, both fetches join it before either query runs. Result is set
 * true whenever both calls return.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// ページに表示するタグの最新のニュース（SelectCount 件、0 なら全件）と件数
    /// </summary>
    public class ListNewsForDisplayBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListNewsForDisplayBizProcess process = (ListNewsForDisplayBizProcess)param;

            ListNewsDalProcess dp = new ListNewsDalProcess();
            dp.TagID = process.TagID;
            dp.SelectCount = process.SelectCount;
            // Page 1 with int.MaxValue items per page asks for everything on a single page, so the
            // class comment's rule applies: SelectCount limits the rows, and 0 means all.
            dp.PageIndex = 1;
            dp.OnePageMaxItemsCount = int.MaxValue;
            ListNewsDalFetch fetch = new ListNewsDalFetch();

            PostCountDalProcess countProcess = new PostCountDalProcess();
            countProcess.TagID = process.TagID;
            PostCountDalFetch countFetch = new PostCountDalFetch();

            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
                countFetch.JoinTransaction(SylarelTransaction);
            }
            ListNewsDalResult dalResult = (ListNewsDalResult)fetch.SelectExecuteLogic(dp);

            ListNewsForDisplayBizResult result = new ListNewsForDisplayBizResult();
            result.TagName = dalResult.TagName;
            // The count comes from its own query, so it can differ from DataList.Count. For
            // example, SelectCount 5 on a tag with 12 posts can give 5 rows and a TotalPostCount
            // of 12. Convert.ToInt32 turns a null scalar into 0.
            result.TotalPostCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(countProcess));
            // Rows are added in the order the fetch returns them, and no sorting is done here.
            foreach (ListNewsDalResultElement news in dalResult)
            {
                ListNewsForDisplayBizResultElement element = new ListNewsForDisplayBizResultElement();
                element.NewsID = news.NewsID;
                element.NewsTitle = news.NewsTitle;
                element.NewsContent = news.NewsContent;
                element.RegDatetime = news.RegDatetime;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
