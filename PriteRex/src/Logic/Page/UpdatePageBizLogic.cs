/*
 * Updates a page and replaces its view-permission groups. It updates the page row, deletes every
 * permission row for the page, then inserts one row per group in AllowReadGroups. All of this runs
 * in the caller's transaction if set, otherwise in one created and committed here.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.Page;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ページを更新し、閲覧グループを入れ替える
    /// </summary>
    public class UpdatePageBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdatePageBizProcess process = (UpdatePageBizProcess)param;
            // ページと閲覧グループは一つのトランザクションで更新する
            SylarelTransaction transaction = SylarelTransaction ?? new SylarelTransaction();
            // The ID is converted once, for the permission rows, while dp.ID keeps the string. A
            // non-numeric ID throws FormatException before any write.
            int pageId = Convert.ToInt32(process.ID);

            UpdatePageDalProcess dp = new UpdatePageDalProcess();
            dp.ID = process.ID;
            dp.DisplayText = process.DisplayText;
            dp.Contents = process.Contents;
            // Null strings convert to 0, and non-numeric text throws before the update runs.
            dp.PageOrder = Convert.ToInt32(process.PageOrder);
            dp.TopPageId = Convert.ToInt32(process.TopPageId);
            dp.IsShowInMenu = Convert.ToInt32(process.IsShowInMenu);
            dp.MetaKeyword = process.MetaKeyword ?? string.Empty;
            dp.LinkImage = process.LinkImage ?? string.Empty;
            UpdatePageDalFetch df = new UpdatePageDalFetch();
            df.JoinTransaction(transaction);
            df.UDIExecuteLogic(dp);

            // The delete must come before the inserts, or it would also remove the new rows. An
            // empty AllowReadGroups therefore leaves the page with no groups.
            DeletePageAuthSettingDalFetch deleteFetch = new DeletePageAuthSettingDalFetch();
            deleteFetch.JoinTransaction(transaction);
            deleteFetch.UDIExecuteLogic(new PageAuthSettingDalProcess { PageId = pageId });
            foreach (int groupId in process.AllowReadGroups)
            {
                InsertPageAuthSettingDalFetch authFetch = new InsertPageAuthSettingDalFetch();
                authFetch.JoinTransaction(transaction);
                authFetch.UDIExecuteLogic(new PageAuthSettingDalProcess { PageId = pageId, GroupId = groupId });
            }
            // Only a transaction created here is committed. A caller's transaction stays open for
            // the caller.
            if (SylarelTransaction == null)
            {
                transaction.Commit();
            }

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
