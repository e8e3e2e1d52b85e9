/*
 * Reads the ID of the most recently inserted questionnaire as a single scalar, joining the
 * caller's transaction when one is set. param is never read, and null goes to the scalar fetch.
 */
namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using PriteRex.Dal.QuestionnaireManager.Questionnaire;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 最後に登録したアンケートのIDを取得する（ResultData、パラメータなし）
    /// </summary>
    public class GetCurrentInsertedBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            var dalFetch = new GetCurrentInsertedDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // ResultData is the scalar object as returned and is not converted here, so callers
            // must cast or parse it.
            return new BizResult { Result = true, ResultData = dalFetch.ScalarExecuteLogic(null) };
        }
    }
}
