using System;
using SYLAREL.BusinessLogic;
using PriteRex.Dal.PostThread;

namespace PriteRex.Logic.PostThread
{
    /// <summary>
    /// フォーラムのスレッドの一ページ（新しい順）とスレッド数
    /// </summary>
    public class ListPostThreadBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListPostThreadBizProcess process = (ListPostThreadBizProcess)param;
            ListPostThreadDalProcess dp = new ListPostThreadDalProcess();
            dp.ForumId = process.ForumId;
            dp.PageIndex = process.PageIndex;
            dp.OnePageMaxItemsCount = process.OnePageMaxItemsCount;

            ListPostThreadDalFetch fetch = new ListPostThreadDalFetch();
            CountPostThreadDalFetch countFetch = new CountPostThreadDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
                countFetch.JoinTransaction(SylarelTransaction);
            }

            ListPostThreadBizResult result = new ListPostThreadBizResult();
            foreach (ListPostThreadDalResultElement thread in fetch.SelectExecuteLogic(dp))
            {
                ListPostThreadBizResultElement element = new ListPostThreadBizResultElement();
                element.ID = thread.ID.ToString();
                element.ForumId = thread.ForumId;
                element.PostTitle = thread.PostTitle;
                element.PostContent = thread.PostContent;
                element.PostDatetime = thread.PostDatetime;
                element.ReplyCount = thread.ReplyCount;
                result.DataList.Add(element);
            }
            result.TotalThreadCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(dp));
            result.Result = true;
            return result;
        }
    }
}
