/*
 * Deletes one post by its numeric ID with a single statement, joining the caller's transaction if
 * set.
 */
namespace PriteRex.Logic.PostThread
{
    using System;
    using PriteRex.Dal.PostThread;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 投稿を削除する（スレッドの最初の投稿なら返信も）
    /// </summary>
    public class DeletePostThreadBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeletePostThreadDalProcess dp = new DeletePostThreadDalProcess();
            // A null ID converts to 0. Non-numeric text throws FormatException before the delete
            // runs.
            dp.ID = Convert.ToInt32(((DeletePostThreadBizProcess)param).ID);

            DeletePostThreadDalFetch fetch = new DeletePostThreadDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            fetch.UDIExecuteLogic(dp);

            // Result is true whenever the delete returns without throwing.
            return new BizResult { Result = true };
        }
    }
}
