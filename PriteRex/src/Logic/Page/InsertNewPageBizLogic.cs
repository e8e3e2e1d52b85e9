/*
 * Adds a page, reads the new page's ID, then adds one view-permission row per allowed group. All
 * three steps run in one transaction: the caller's if set, otherwise a new one created here and
 * committed at the end. The new ID is returned in ResultData.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.Page;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ページとその閲覧グループを追加する（ResultData は新しいページのID）
    /// </summary>
    public class InsertNewPageBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertNewPageBizProcess process = (InsertNewPageBizProcess)param;
            // ページと閲覧グループは一つのトランザクションで登録する
            SylarelTransaction transaction = SylarelTransaction ?? new SylarelTransaction();

            InsertNewPageDalProcess dp = new InsertNewPageDalProcess();
            dp.Culture = process.Culture;
            dp.DisplayText = process.DisplayText;
            dp.Contents = process.Contents;
            // Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
            // text, before anything is written. For example, IsShowInMenu "1" becomes 1.
            dp.PageOrder = Convert.ToInt32(process.PageOrder);
            dp.TopPageId = Convert.ToInt32(process.TopPageId);
            dp.IsShowInMenu = Convert.ToInt32(process.IsShowInMenu);
            // Null keyword and link image become empty strings before they are stored.
            dp.MetaKeyword = process.MetaKeyword ?? string.Empty;
            dp.LinkImage = process.LinkImage ?? string.Empty;
            InsertNewPageDalFetch df = new InsertNewPageDalFetch();
            df.JoinTransaction(transaction);
            df.UDIExecuteLogic(dp);

            // The ID is read by a separate fetch after the insert and on the same transaction.
            // Moving this read before the insert or outside the transaction would break the link
            // to the new page.
            GetNewPageIdDalFetch idFetch = new GetNewPageIdDalFetch();
            idFetch.JoinTransaction(transaction);
            int pageId = Convert.ToInt32(idFetch.ScalarExecuteLogic(null));

            // An empty AllowReadGroups adds the page with no permission rows.
            foreach (int groupId in process.AllowReadGroups)
            {
                InsertPageAuthSettingDalFetch authFetch = new InsertPageAuthSettingDalFetch();
                authFetch.JoinTransaction(transaction);
                authFetch.UDIExecuteLogic(new PageAuthSettingDalProcess { PageId = pageId, GroupId = groupId });
            }
            // Only a transaction created here is committed. A caller's transaction is left for the
            // caller to commit.
            if (SylarelTransaction == null)
            {
                transaction.Commit();
            }

            BizResult result = new BizResult();
            // The ID is stored as a boxed int.
            result.ResultData = pageId;
            result.Result = true;
            return result;
        }
    }
}
