/*
 * Lists a culture's pages, optionally filtered by status. It passes Culture and Status to one
 * select fetch, then copies seven fields of each row into a result element. The fetch joins the
 * caller's transaction when one is set. No pages gives an empty DataList with Result true.
 */
namespace PriteRex.Logic.Page
{
    using PriteRex.Dal.Page;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// カルチャーのページの一覧を取得する
    /// </summary>
    public class GetPageListBizLogic : BizLogic
    {
        /// <summary>
        /// Business logic
        /// </summary>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetPageListDalProcess dp = new GetPageListDalProcess();
            dp.Culture = ((GetPageListBizProcess)param).Culture;
            // Status is passed on unchanged, including when it is empty or null. How an empty
            // value is filtered is left to the query.
            dp.Status = ((GetPageListBizProcess)param).Status;

            DalSelectFetch fetch = new GetPageListDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            GetPageListBizResult result = new GetPageListBizResult();
            // The fetch is typed as the base class, so the foreach casts each row and throws
            // InvalidCastException on any other row type.
            foreach (GetPageListDalResultElement page in fetch.SelectExecuteLogic(dp))
            {
                GetPageListBizResultElement element = new GetPageListBizResultElement();
                element.ID = page.ID;
                element.TopPageId = page.TopPageId;
                element.DisplayText = page.DisplayText;
                element.PageOrder = page.PageOrder;
                element.IsShowInMenu = page.IsShowInMenu;
                // Status stays the stored string and is not parsed here.
                element.Status = page.Status;
                element.ClickCount = page.ClickCount;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
