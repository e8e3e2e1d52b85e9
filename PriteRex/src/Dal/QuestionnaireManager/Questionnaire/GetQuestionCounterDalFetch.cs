/*
 * Counts the questions belonging to one questionnaire, taking its id from a
 * GetQuestionCounterDalProcess and returning a single scalar.
 */
namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートの質問の数を取得する
    /// </summary>
    public class GetQuestionCounterDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            GetQuestionCounterDalProcess process = (GetQuestionCounterDalProcess)param;
            // count(*) gives 0, not NULL, when the questionnaire has no questions.
            ScalarCommand = "select count(*) from question where questionnaireid = ?";
            Parameters = new object[] { process.QuestionnaireID };
        }
    }
}
