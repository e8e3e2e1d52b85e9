/*
 * Clears a page's link image with one update by page ID, joining the caller's transaction if set.
 * Result is true whenever the call returns without throwing.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Page;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ページのリンク画像を削除する
    /// </summary>
    public class DeleteLinkImageBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DeleteLinkImageBizProcess process = (DeleteLinkImageBizProcess)param;
            DeleteLinkImageDalProcess dp = new DeleteLinkImageDalProcess();
            dp.PageID = process.PageID;
            DeleteLinkImageDalFetch df = new DeleteLinkImageDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            df.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
