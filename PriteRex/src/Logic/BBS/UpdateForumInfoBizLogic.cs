/*
 * Renames a forum: the ID and new name are copied from an UpdateForumInfoBizProcess into the DAL
 * parameter, and the update runs inside the caller's transaction when one is set.
 */
namespace PriteRex.Logic.BBS
{
    using PriteRex.Dal.BBS;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// フォーラム名を変更する
    /// </summary>
    public class UpdateForumInfoBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateForumInfoDalProcess dp = new UpdateForumInfoDalProcess();
            dp.ID = ((UpdateForumInfoBizProcess)param).ID;
            dp.ForumName = ((UpdateForumInfoBizProcess)param).ForumName;

            UpdateForumInfoDalFetch fetch = new UpdateForumInfoDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The affected-row count is not checked, so Result is true whether or not any forum
            // had that ID.
            fetch.UDIExecuteLogic(dp);

            return new BizResult { Result = true };
        }
    }
}
