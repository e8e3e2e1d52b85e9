/*
 * Deletes one question by its ID through the DAL delete fetch, joining the caller's transaction
 * when one is set. Only the ID is sent, and nothing in this method touches the question's choices,
 * which DeleteItemsBizLogic deletes by question ID.
 */
namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using PriteRex.Dal.QuestionnaireManager.Question;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 質問削除ビジネスロジック
    /// </summary>
    public class DeleteQuestionBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteQuestionDalProcess processParam = new DeleteQuestionDalProcess();
            processParam.ID = ((DeleteQuestionBizProcess)param).ID;

            var dalFetch = new DeleteQuestionDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            dalFetch.UDIExecuteLogic(processParam);

            // Result is set to true without inspecting the execute call's return value.
            return new BizResult { Result = true };
        }
    }
}
