/*
 * Deletes every choice that belongs to one question. The question ID is copied from the
 * DeleteItemsBizProcess parameter into a DAL parameter. The delete fetch joins the caller's
 * transaction when one is set, and the statement runs once.
 */
namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using PriteRex.Dal.QuestionnaireManager.Question;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 質問の選択肢をすべて削除するビジネスロジック
    /// </summary>
    public class DeleteItemsBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteItemsDalProcess processParam = new DeleteItemsDalProcess();
            // The cast throws if param is not a DeleteItemsBizProcess, and a null param fails when
            // its property is read.
            processParam.QuestionID = ((DeleteItemsBizProcess)param).QuestionID;

            var dalFetch = new DeleteItemsDalFetch();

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
