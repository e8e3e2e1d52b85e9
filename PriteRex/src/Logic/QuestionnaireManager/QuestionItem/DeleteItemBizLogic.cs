/*
 * Deletes one question item. The ID is copied into a DeleteItemDalProcess, and DeleteItemDalFetch
 * runs the delete, inside the surrounding business transaction when one exists.
 */
using SYLAREL.BusinessLogic;
using System.Transactions;
using PriteRex.Dal.QuestionnaireManager.QuestionItem;

namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    public class DeleteItemBizLogic : BizLogic
    {
        #region 构造函数
        public DeleteItemBizLogic()
        {
        }
        #endregion

        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {    //构造 Dal 参数 , Dal 处理
            DeleteItemDalProcess dp = new DeleteItemDalProcess();
            dp.ID = ((DeleteItemBizProcess)param).ID;

            DeleteItemDalFetch df = new DeleteItemDalFetch();

            // With a transaction present, the delete commits or rolls back with the rest of the
            // caller's work.
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            df.UDIExecuteLogic(dp);

            //构造返回结果
            BizResult result = new BizResult();
            // True only means no exception was thrown; affected rows are not counted.
            result.Result = true;

            return result;
        }
        #endregion
    }
}
