/*
 * Deletes a forum by id. It copies the id into a DAL parameter and runs DeleteForumDalFetch,
 * joining the caller's transaction when one is set.
 */
namespace PriteRex.Logic.BBS
{
    using PriteRex.Dal.BBS;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// フォーラムを削除する
    /// </summary>
    public class DeleteForumBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteForumDalProcess dp = new DeleteForumDalProcess();
            dp.ID = ((DeleteForumBizProcess)param).ID;

            DeleteForumDalFetch fetch = new DeleteForumDalFetch();
            // Joining the existing transaction lets the delete commit or roll back together with
            // the caller's other work.
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            fetch.UDIExecuteLogic(dp);

            // The return value of UDIExecuteLogic is ignored, so Result is true even when no forum
            // had that id.
            return new BizResult { Result = true };
        }
    }
}
