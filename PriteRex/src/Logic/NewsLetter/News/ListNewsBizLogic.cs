/*
 * Returns one page of a tag's news items together with the tag name and the tag's total count. Two
 * DAL queries run, a paged list and a separate count, and both join the caller's transaction when
 * present.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.News;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// タグの公開中のニュースの一ページ（新しい順）と件数
    /// </summary>
    public class ListNewsBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListNewsBizProcess process = (ListNewsBizProcess)param;

            ListNewsDalProcess dp = new ListNewsDalProcess();
            dp.TagID = process.TagID;
            // SelectCount, PageIndex and OnePageMaxItemsCount are handed to the DAL unchanged;
            // this method applies no limit or paging of its own.
            dp.SelectCount = process.SelectCount;
            dp.PageIndex = process.PageIndex;
            dp.OnePageMaxItemsCount = process.OnePageMaxItemsCount;
            ListNewsDalFetch fetch = new ListNewsDalFetch();

            PostCountDalProcess countProcess = new PostCountDalProcess();
            countProcess.TagID = process.TagID;
            PostCountDalFetch countFetch = new PostCountDalFetch();

            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
                countFetch.JoinTransaction(SylarelTransaction);
            }
            // The cast requires the list query to return a ListNewsDalResult, which carries
            // TagName alongside its rows.
            ListNewsDalResult dalResult = (ListNewsDalResult)fetch.SelectExecuteLogic(dp);

            ListNewsBizResult result = new ListNewsBizResult();
            result.TagName = dalResult.TagName;
            // TotalPostCount comes from its own query, so it counts the whole tag rather than this
            // page; a null scalar converts to 0.
            result.TotalPostCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(countProcess));
            foreach (ListNewsDalResultElement news in dalResult)
            {
                ListNewsBizResultElement element = new ListNewsBizResultElement();
                element.NewsID = news.NewsID;
                element.NewsTitle = news.NewsTitle;
                element.RegDatetime = news.RegDatetime;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
