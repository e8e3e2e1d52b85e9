/*
 * Lists the group ids allowed to view one page, in ascending group id order, each as a
 * GetPageAuthSettingDalResultElement; a page with no rows gives an empty result.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページを閲覧できるグループを取得する
    /// </summary>
    public class GetPageAuthSettingDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select groupid from pageauthsetting where pageid = ? order by groupid";
            Parameters = new object[] { ((GetPageAuthSettingDalProcess)param).PageId };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetPageAuthSettingDalResultElement element = new GetPageAuthSettingDalResultElement();
                // Convert.ToInt32 turns the column value into an int, unlike the other fetches
                // here, which keep ids as strings.
                element.GroupId = Convert.ToInt32(row[0]);
                result.Add(element);
            }
            return result;
        }
    }
}
