/*
 * Updates one choice. Its ID and new ItemOrder are copied from UpdateItemBizProcess into the DAL
 * parameter, and the update runs once inside the caller's transaction when one is set.
 */
namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using PriteRex.Dal.QuestionnaireManager.QuestionItem;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 選択肢の順を更新するビジネスロジック
    /// </summary>
    public class UpdateItemBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateItemDalProcess processParam = new UpdateItemDalProcess();
            processParam.ID = ((UpdateItemBizProcess)param).ID;
            // Both values pass through as strings, and nothing here checks that ItemOrder is
            // numeric or unique among the question's choices.
            processParam.ItemOrder = ((UpdateItemBizProcess)param).ItemOrder;

            var dalFetch = new UpdateItemDalFetch();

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
