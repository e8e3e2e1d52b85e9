/*
 * Passes a question item's contents, order and question ID from InsertQuestionItemBizProcess to
 * InsertQuestionItemDalProcess. It then runs the insert, inside the caller's transaction when one
 * is set.
 */
namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using PriteRex.Dal.QuestionnaireManager.QuestionItem;

    using SYLAREL.BusinessLogic;
 
    #region

    /// <summary>
    /// 質問項目新規登録ビジネスロジック
    /// </summary>
    public class InsertQuestionItemBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            var processParam = new InsertQuestionItemDalProcess();

            // コンテンツ
            processParam.ItemContents = ((InsertQuestionItemBizProcess)param).ItemContents;

            // 項目順
            processParam.ItemOrder = ((InsertQuestionItemBizProcess)param).ItemOrder;

            // 質問ID
            processParam.QuestionID = ((InsertQuestionItemBizProcess)param).QuestionID;

            // Created after the parameters are filled and before the transaction join, which must
            // happen ahead of UDIExecuteLogic.
            var dalFetch = new InsertQuestionItemDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // Dal実行
            dalFetch.UDIExecuteLogic(processParam);

            // Result is always true once UDIExecuteLogic returns.
            return new BizResult { Result = true };
        }
    }

    #endregion
}
