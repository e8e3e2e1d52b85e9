/*
 * Overwrites the editable columns of one pageinfo row. culture, status and clickcount are not in
 * the set list, so status changes go through ChangePageStatusDalFetch.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページを更新する
    /// </summary>
    public class UpdatePageDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdatePageDalProcess process = (UpdatePageDalProcess)param;
            UDICommand = "update pageinfo set displaytext = ?, contents = ?, pageorder = ?, toppageid = ?, isshowinmenu = ?, metakeyword = ?, linkimage = ? where id = ?";
            // ID is bound last, for the where placeholder.
            Parameters = new object[] { process.DisplayText, process.Contents, process.PageOrder, process.TopPageId, process.IsShowInMenu, process.MetaKeyword, process.LinkImage, process.ID };
        }
    }
}
