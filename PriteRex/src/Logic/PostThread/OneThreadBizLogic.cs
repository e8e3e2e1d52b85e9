/*
 * Reads a thread. The thread ID goes into one OneThreadDalProcess, which first drives an update
 * fetch that raises the click count and then a select of the thread's posts. For each post, the
 * user name, nickname and title are decoded with StringUtility.StringDecode. The content is copied
 * unchanged, and the posts are added in the order the fetch returns them.
 */
namespace PriteRex.Logic.PostThread
{
    using PriteRex.Dal.PostThread;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スレッドを読む：閲覧回数を1つ増やし、最初の投稿と返信を取得する
    /// （ページはタイトルと名前をエンコードして Label に入れ、Label はデコードして表示する）
    /// </summary>
    public class OneThreadBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            OneThreadDalProcess dp = new OneThreadDalProcess();
            dp.ThreadId = ((OneThreadBizProcess)param).ThreadId;

            DalUdiFetch click = new ThreadClickCountDalFetch();
            DalSelectFetch fetch = new OneThreadDalFetch();
            if (SylarelTransaction != null)
            {
                click.JoinTransaction(SylarelTransaction);
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The click update runs before the select. The count therefore rises even if the
            // select later fails or finds no rows. The affected-row count is ignored.
            click.UDIExecuteLogic(dp);

            OneThreadBizResult result = new OneThreadBizResult();
            foreach (OneThreadDalResultElement post in fetch.SelectExecuteLogic(dp))
            {
                OneThreadBizResultElement element = new OneThreadBizResultElement();
                element.ID = post.ID;
                element.ParentThreadId = post.ParentThreadId;
                element.UserName = StringUtility.StringDecode(post.UserName);
                element.UserNickName = StringUtility.StringDecode(post.UserNickName);
                element.PostTitle = StringUtility.StringDecode(post.PostTitle);
                element.PostContent = post.PostContent;
                element.PostDatetime = post.PostDatetime;
                result.DataList.Add(element);
            }
            // Result is true even when no posts match. For example, an unknown ID gives an empty
            // DataList that is still marked as a success.
            result.Result = true;
            return result;
        }
    }
}
