/*
 * Maps an UpdateQuestionBizProcess onto UpdateQuestionDalProcess and runs the update. Only ID,
 * Order, QuestionType and TextInputRows are passed on, with TextInputRows defaulting to "1". The
 * update joins the caller's transaction when one exists.
 */
namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using PriteRex.Dal.QuestionnaireManager.Question;

    using SYLAREL.BusinessLogic;

    #region

    #endregion

    /// <summary>
    /// ビジネスロジック(更新)
    /// </summary>
    public class UpdateQuestionBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            var processParam = new UpdateQuestionDalProcess();

            // ID
            processParam.ID = ((UpdateQuestionBizProcess)param).ID;

            // Order
            processParam.Order = ((UpdateQuestionBizProcess)param).Order;

            // QuestionType
            processParam.QuestionType = ((UpdateQuestionBizProcess)param).QuestionType;

            // TextInputRows
            if (!string.IsNullOrEmpty(((UpdateQuestionBizProcess)param).TextInputRows))
            {
                processParam.TextInputRows = ((UpdateQuestionBizProcess)param).TextInputRows;
            }
            else
            {
                // Null or empty input becomes "1", matching the default used when a question is
                // inserted.
                processParam.TextInputRows = "1";
            }

            // Dal初期化
            var dalFetch = new UpdateQuestionDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                // Without this join the update would not commit or roll back together with the
                // caller's other steps.
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // Dal実行
            dalFetch.UDIExecuteLogic(processParam);

            return new BizResult { Result = true };
        }
    }
}
