/*
 * Fetches the title of one questionnaire as a scalar, using the ID in
 * GetQuestionnaireNameBizProcess, inside the caller's transaction when one is set.
 */
namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using PriteRex.Dal.QuestionnaireManager.Questionnaire;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケートのタイトルを取得する（ResultData）
    /// </summary>
    public class GetQuestionnaireNameBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetQuestionnaireNameDalProcess processParam = new GetQuestionnaireNameDalProcess();
            processParam.ID = ((GetQuestionnaireNameBizProcess)param).ID;

            var dalFetch = new GetQuestionnaireNameDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // Result is set to true whatever the scalar call returns, so an unknown ID has to be
            // detected from ResultData, which is passed on uncast.
            return new BizResult { Result = true, ResultData = dalFetch.ScalarExecuteLogic(processParam) };
        }
    }
}
