/*
 * Adds a pageinfo row from InsertNewPageDalProcess. clickcount is fixed at 0 in the SQL and status
 * is bound to the name of DataStatus.Enable, so the new page matches the status filter of
 * GetTopPageDalFetch.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// 有効なページを追加する（閲覧回数は0）
    /// </summary>
    public class InsertNewPageDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertNewPageDalProcess process = (InsertNewPageDalProcess)param;
            UDICommand = "insert into pageinfo (culture, displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status, clickcount) values (?, ?, ?, ?, ?, ?, ?, ?, ?, 0)";
            // Nine values fill nine placeholders, with status last.
            Parameters = new object[] { process.Culture, process.DisplayText, process.Contents, process.PageOrder, process.TopPageId, process.IsShowInMenu, process.MetaKeyword, process.LinkImage, DataStatus.Enable.ToString() };
        }
    }
}
