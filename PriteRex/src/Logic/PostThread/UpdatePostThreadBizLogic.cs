/*
 * Runs the new title and content through HtmlSanitize.Sanitize, then writes them with the post ID
 * through one update fetch.
 */
namespace PriteRex.Logic.PostThread
{
    using PriteRex.Dal.PostThread;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Web.Util;

    /// <summary>
    /// 投稿のタイトルと内容を変更する（InsertPostThreadBizLogic と同じくサニタイズする）
    /// </summary>
    public class UpdatePostThreadBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdatePostThreadDalProcess dp = new UpdatePostThreadDalProcess();
            dp.ID = ((UpdatePostThreadBizProcess)param).ID;
            dp.PostTitle = HtmlSanitize.Sanitize(((UpdatePostThreadBizProcess)param).PostTitle);
            dp.PostContent = HtmlSanitize.Sanitize(((UpdatePostThreadBizProcess)param).PostContent);

            UpdatePostThreadDalFetch fetch = new UpdatePostThreadDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The number of affected rows is not checked.
            fetch.UDIExecuteLogic(dp);

            // Result is true even if no post had the given ID.
            return new BizResult { Result = true };
        }
    }
}
