/*
 * Lists forums by running ListForumDalFetch and copying each DAL row into a
 * ListForumBizResultElement, with the id turned into a string. The incoming parameter is never
 * read, so every ListType value gives the same list.
 */
namespace PriteRex.Logic.BBS
{
    using PriteRex.Dal.BBS;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// フォーラムの一覧を取得する
    /// </summary>
    public class ListForumBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DalSelectFetch fetch = new ListForumDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            ListForumBizResult result = new ListForumBizResult();
            // The foreach cast assumes that every returned element is a ListForumDalResultElement.
            // The order of the list is the order the fetch returns.
            foreach (ListForumDalResultElement forum in fetch.SelectExecuteLogic(new ListForumDalProcess()))
            {
                // Moderator is never set here, so it stays 0 for every element.
                ListForumBizResultElement element = new ListForumBizResultElement();
                element.ID = forum.ID.ToString();
                element.ForumName = forum.ForumName;
                element.Description = forum.Description;
                result.DataList.Add(element);
            }
            // Result is true even when no forums exist, and in that case DataList is simply empty.
            result.Result = true;
            return result;
        }
    }
}
