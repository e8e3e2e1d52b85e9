/*
 * Returns the number of questions in one questionnaire as a scalar. The questionnaire ID from
 * GetQuestionCounterBizProcess is passed to the DAL fetch, which joins the caller's transaction
 * when one is set.
 */
namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using PriteRex.Dal.QuestionnaireManager.Questionnaire;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケートの質問の数を取得する（ResultData）
    /// </summary>
    public class GetQuestionCounterBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetQuestionCounterDalProcess processParam = new GetQuestionCounterDalProcess();
            processParam.QuestionnaireID = ((GetQuestionCounterBizProcess)param).QuestionnaireID;

            var dalFetch = new GetQuestionCounterDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // ResultData is the scalar object as returned and is not converted to a number here.
            // Result is true whatever that value is.
            return new BizResult { Result = true, ResultData = dalFetch.ScalarExecuteLogic(processParam) };
        }
    }
}
