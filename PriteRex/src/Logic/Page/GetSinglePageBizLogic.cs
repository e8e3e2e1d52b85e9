/*
 * Reads one page by ID and copies its fields into a GetSinglePageBizResult. When the query returns
 * no rows, it returns null instead of a result object.
 */
namespace PriteRex.Logic.Page
{
    using PriteRex.Dal.Page;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一つのページを取得する（ページがなければ null）
    /// </summary>
    public class GetSinglePageBizLogic : BizLogic
    {
        /// <summary>
        /// Business logic
        /// </summary>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetSinglePageDalProcess dp = new GetSinglePageDalProcess();
            dp.ID = ((GetSinglePageBizProcess)param).ID;

            DalSelectFetch fetch = new GetSinglePageDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            DalSelectResult dalResult = fetch.SelectExecuteLogic(dp);
            // Returning null means callers must check for null before reading Result or any field.
            if (dalResult.Count == 0)
            {
                return null;
            }
            // Only the first row is used. If the query returned more than one, the rest are
            // ignored.
            GetSinglePageDalResultElement page = (GetSinglePageDalResultElement)dalResult[0];
            GetSinglePageBizResult result = new GetSinglePageBizResult();
            result.DisplayText = page.DisplayText;
            result.Contents = page.Contents;
            result.PageOrder = page.PageOrder;
            result.TopPageId = page.TopPageId;
            result.IsShowInMenu = page.IsShowInMenu;
            result.MetaKeyword = page.MetaKeyword;
            result.LinkImage = page.LinkImage;
            // Unlike GetPageListBizResultElement, IsShowInMenu here stays a string, as
            // GetSinglePageBizResult declares it.
            result.Status = page.Status;
            result.Result = true;
            return result;
        }
    }
}
