/*
 * Adds a forum from its name alone. The name is passed to InsertForumDalFetch, which joins the
 * caller's transaction when one is set.
 */
namespace PriteRex.Logic.BBS
{
    using PriteRex.Dal.BBS;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// フォーラムを追加する
    /// </summary>
    public class InsertForumBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertForumDalProcess dp = new InsertForumDalProcess();
            dp.ForumName = ((InsertForumBizProcess)param).ForumName;

            InsertForumDalFetch fetch = new InsertForumDalFetch();
            // The fetch joins the transaction only when one exists, so the insert can commit or
            // roll back with the caller's other work.
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            fetch.UDIExecuteLogic(dp);

            // The return value of UDIExecuteLogic is not checked, so Result is true whenever no
            // exception is thrown.
            return new BizResult { Result = true };
        }
    }
}
