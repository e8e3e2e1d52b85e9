/*
 * Sets a page's status through one update statement, joining the caller's transaction when
 * present. Status is passed on as a string, with no check here that it names a valid state.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Page;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ページの状態を変更する（Enable / Cancel）
    /// </summary>
    public class ChangePageStatusBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ChangePageStatusBizProcess process = (ChangePageStatusBizProcess)param;
            ChangePageStatusDalProcess dp = new ChangePageStatusDalProcess();
            dp.PageID = process.PageID;
            dp.Status = process.Status;
            ChangePageStatusDalFetch df = new ChangePageStatusDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            // The return value is ignored, so an ID matching no page still reports Result true if
            // no exception is thrown.
            df.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
