/*
 * Inserts a new questionnaire with the title from InsertQuestionnaireBizProcess, running the DAL
 * insert once inside the caller's transaction when one is set. No ID is returned; the
 * Questionnaire GetCurrentInsertedBizLogic reads the last inserted ID separately.
 */
namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using PriteRex.Dal.QuestionnaireManager.Questionnaire;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケート新規登録ビジネスロジック
    /// </summary>
    public class InsertQuestionnaireBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertQuestionnaireDalProcess processParam = new InsertQuestionnaireDalProcess();
            // The business property QuestionnaireTitle maps onto the DAL property Title, and the
            // value is passed unchanged.
            processParam.Title = ((InsertQuestionnaireBizProcess)param).QuestionnaireTitle;

            var dalFetch = new InsertQuestionnaireDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            dalFetch.UDIExecuteLogic(processParam);

            return new BizResult { Result = true };
        }
    }
}
