/*
 * Lists the pages of one culture, sorted by pageorder and then id, optionally limited to one
 * status, and maps each row to a GetPageListDalResultElement. SetSelectCommand builds the SQL in
 * pieces: it appends the status filter only when Status is non-empty, and it always appends the
 * order clause last.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// カルチャーのページを表示順に取得する
    /// </summary>
    public class GetPageListDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            GetPageListDalProcess process = (GetPageListDalProcess)param;
            SelectCommand = "select id, toppageid, displaytext, pageorder, isshowinmenu, status, clickcount from pageinfo where culture = ?";
            // A null or empty Status means no status filter, so only the culture placeholder is
            // bound.
            if (string.IsNullOrEmpty(process.Status))
            {
                Parameters = new object[] { process.Culture };
            }
            else
            {
                SelectCommand += " and status = ?";
                Parameters = new object[] { process.Culture, process.Status };
            }
            // This is appended after the optional filter so that the where clause stays whole, and
            // the parameter array never changes here.
            SelectCommand += " order by pageorder, id";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetPageListDalResultElement page = new GetPageListDalResultElement();
                page.ID = row[0].ToString();
                page.TopPageId = row[1].ToString();
                page.DisplayText = row[2].ToString();
                page.PageOrder = row[3].ToString();
                // isshowinmenu and clickcount are converted to bool and int; the other columns
                // stay as text.
                page.IsShowInMenu = Convert.ToBoolean(row[4]);
                page.Status = row[5].ToString();
                page.ClickCount = Convert.ToInt32(row[6]);
                result.Add(page);
            }
            return result;
        }
    }
}
