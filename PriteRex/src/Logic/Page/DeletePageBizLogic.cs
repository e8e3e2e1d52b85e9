/*
 * Deletes one page. The ID is copied from a DeletePageBizProcess into a DeletePageDalProcess, and
 * DeletePageDalFetch then runs the delete.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Page;

namespace PriteRex.Logic.Page
{
    public class DeletePageBizLogic : BizLogic
    {
        #region 构造函数
        public DeletePageBizLogic()
        {
        }
        #endregion

        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            //构造 Dal 参数 , Dal 处理
            DeletePageDalProcess dp = new DeletePageDalProcess();
            dp.ID = ((DeletePageBizProcess)param).ID;

            DeletePageDalFetch df = new DeletePageDalFetch();
            // No transaction is joined, so this delete runs on its own.
            df.UDIExecuteLogic(dp);

            //构造返回结果
            BizResult result = new BizResult();
            // Set once the fetch returns; rows affected are not checked.
            result.Result = true;

            return result;
        }

        #endregion
    }
}
