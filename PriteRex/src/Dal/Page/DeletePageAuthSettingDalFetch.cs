/*
 * Removes every pageauthsetting row for one page id. It shares PageAuthSettingDalProcess with the
 * insert but ignores its GroupId, so one call clears all groups.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページを閲覧できるグループをすべて削除する
    /// </summary>
    public class DeletePageAuthSettingDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            PageAuthSettingDalProcess process = (PageAuthSettingDalProcess)param;
            UDICommand = "delete from pageauthsetting where pageid = ?";
            Parameters = new object[] { process.PageId };
        }
    }
}
