/*
 * Deletes one message. The ID is copied from a DeleteMessageBizProcess into a
 * DeleteMessageDalProcess, and DeleteMessageDalFetch then runs the delete.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.Message;

namespace PriteRex.Logic.Message
{
    public class DeleteMessageBizLogic : BizLogic
    {
        #region 构造函数
        public DeleteMessageBizLogic()
        {
        }
        #endregion

        #region 重写方法
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteMessageDalProcess dp = new DeleteMessageDalProcess();
            dp.ID = ((DeleteMessageBizProcess)param).ID;

            DeleteMessageDalFetch df = new DeleteMessageDalFetch();

            // No transaction is joined here, unlike the question-item and user delete logic.
            df.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            // True only means the fetch returned without throwing; the number of affected rows is
            // not checked.
            result.Result = true;

            return result;
        }
        #endregion
    }
}
