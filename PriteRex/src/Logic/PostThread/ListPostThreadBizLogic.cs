/*
 * Builds one page of a forum's threads together with the forum's total thread count. The forum ID
 * and paging values go into one ListPostThreadDalProcess, which feeds both a select fetch and a
 * scalar count fetch. Each selected row is copied into a ListPostThreadBizResultElement, and the
 * thread ID becomes a string. The content is passed through exactly as stored.
 */
namespace PriteRex.Logic.PostThread
{
    using System;
    using PriteRex.Dal.PostThread;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.DataAccess;
    using SYLAREL.Web.Util;

    /// <summary>
    /// フォーラムのスレッドを新しい順に1ページ分と、スレッドの数を取得する
    /// </summary>
    public class ListPostThreadBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListPostThreadDalProcess dp = new ListPostThreadDalProcess();
            // The cast throws InvalidCastException if the caller passes any other BizProcessParm
            // type.
            dp.ForumId = ((ListPostThreadBizProcess)param).ForumId;
            dp.PageIndex = param.PageIndex;
            dp.OnePageMaxItemsCount = param.OnePageMaxItemsCount;

            DalSelectFetch fetch = new ListPostThreadDalFetch();
            DalScalarFetch countFetch = new CountPostThreadDalFetch();
            // When a transaction is active, both fetches join it, so the page and the count are
            // read inside the same transaction.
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
                // 保存したタイトルはサニタイズしてエンコードしたもの：入力された文字をエンコードし直す
                element.PostTitle = StringUtility.StringEncode(HtmlSanitize.Desanitize(StringUtility.StringDecode(thread.PostTitle)));
                element.PostContent = thread.PostContent;
                element.PostDatetime = thread.PostDatetime;
                element.ClickCount = thread.ClickCount;
                element.ReplyCount = thread.ReplyCount;
                result.DataList.Add(element);
            }
            // The count runs after the page is read. Convert.ToInt32 turns a null scalar into 0.
            result.TotalThreadCount = Convert.ToInt32(countFetch.ScalarExecuteLogic(dp));
            // Result is true even when the page has no rows.
            result.Result = true;
            return result;
        }
    }
}
