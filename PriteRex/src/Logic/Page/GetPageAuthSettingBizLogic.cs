/*
 * Lists the IDs of the groups allowed to view a page. It queries by page ID and copies each row's
 * GroupId into the result. A page with no rows gives an empty DataList with Result true.
 */
namespace PriteRex.Logic.Page
{
    using PriteRex.Dal.Page;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// ページを閲覧できるグループを取得する
    /// </summary>
    public class GetPageAuthSettingBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetPageAuthSettingDalProcess dp = new GetPageAuthSettingDalProcess();
            dp.PageId = ((GetPageAuthSettingBizProcess)param).PageId;

            // The fetch is held as the base DalSelectFetch. Its rows are cast to
            // GetPageAuthSettingDalResultElement by the foreach, which throws InvalidCastException
            // if a row has another type.
            DalSelectFetch fetch = new GetPageAuthSettingDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            GetPageAuthSettingBizResult result = new GetPageAuthSettingBizResult();
            // Rows are added in the order returned, and no sorting is done here.
            foreach (GetPageAuthSettingDalResultElement group in fetch.SelectExecuteLogic(dp))
            {
                GetPageAuthSettingBizResultElement element = new GetPageAuthSettingBizResultElement();
                element.GroupId = group.GroupId;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
