/*
 * Deletes one questionnaire by the ID in DeleteQuestionnaireBizProcess. The DAL delete runs once
 * and joins the caller's transaction when one is set. Only that ID is sent, and this method does
 * nothing itself about the questionnaire's questions, choices or responses.
 */
namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using PriteRex.Dal.QuestionnaireManager.Questionnaire;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケート削除ビジネスロジック
    /// </summary>
    public class DeleteQuestionnaireBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteQuestionnaireDalProcess processParam = new DeleteQuestionnaireDalProcess();
            processParam.ID = ((DeleteQuestionnaireBizProcess)param).ID;

            var dalFetch = new DeleteQuestionnaireDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                // The join happens before the delete executes, so that statement is issued within
                // that transaction.
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            dalFetch.UDIExecuteLogic(processParam);

            return new BizResult { Result = true };
        }
    }
}
