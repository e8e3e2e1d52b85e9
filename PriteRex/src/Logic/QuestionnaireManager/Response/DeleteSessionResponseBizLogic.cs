/*
 * Deletes the response rows of one answering session, identified by the SessionID in
 * DeleteSessionResponseBizProcess. The DAL delete runs once inside the caller's transaction when
 * one is set.
 */
namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using PriteRex.Dal.QuestionnaireManager.Response;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 一回の回答を削除するビジネスロジック
    /// </summary>
    public class DeleteSessionResponseBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteSessionResponseDalProcess processParam = new DeleteSessionResponseDalProcess();
            processParam.SessionID = ((DeleteSessionResponseBizProcess)param).SessionID;

            var dalFetch = new DeleteSessionResponseDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            dalFetch.UDIExecuteLogic(processParam);

            // Result true is set without reading the execute call's return value, so a session
            // with zero deleted rows is not reported.
            return new BizResult { Result = true };
        }
    }
}
