/*
 * Reads every tag and copies each row's ID and name into the result list. The fetch joins the
 * caller's transaction when one is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.NewsTags;

namespace PriteRex.Logic.NewsLetter.NewsTags
{
    /// <summary>
    /// タグの一覧（パラメータなし）
    /// </summary>
    public class ListTagsBizLogic : BizLogic
    {
        /// <summary>
        /// The param argument is never read, so any value, including null, works.
        /// </summary>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListTagsDalFetch fetch = new ListTagsDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            ListTagsBizResult result = new ListTagsBizResult();
            // No tags gives an empty DataList, and Result is still true.
            foreach (ListTagsDalResultElement tag in fetch.SelectExecuteLogic(null))
            {
                ListTagsBizResultElement element = new ListTagsBizResultElement();
                element.TagID = tag.TagID;
                element.TagName = tag.TagName;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
