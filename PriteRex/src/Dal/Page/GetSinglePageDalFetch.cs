/*
 * Reads the display text, contents, order, parent id, menu flag, meta keyword, link image and
 * status of the pageinfo row with the given id. It makes one GetSinglePageDalResultElement per
 * matching row, so an unknown id yields an empty result.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// IDのページを取得する
    /// </summary>
    public class GetSinglePageDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status from pageinfo where id = ?";
            Parameters = new object[] { ((GetSinglePageDalProcess)param).ID };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetSinglePageDalResultElement page = new GetSinglePageDalResultElement();
                page.DisplayText = row[0].ToString();
                page.Contents = row[1].ToString();
                page.PageOrder = row[2].ToString();
                page.TopPageId = row[3].ToString();
                // Unlike GetPageListDalFetch, this keeps the menu flag as text, so callers get the
                // string form of the stored value rather than a bool.
                page.IsShowInMenu = row[4].ToString();
                page.MetaKeyword = row[5].ToString();
                page.LinkImage = row[6].ToString();
                page.Status = row[7].ToString();
                result.Add(page);
            }
            return result;
        }
    }
}
