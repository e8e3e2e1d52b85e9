/*
 * Deletes the pageinfo row with the given id; this statement touches only pageinfo, and
 * pageauthsetting rows for the page are cleared with DeletePageAuthSettingDalFetch.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページを削除する
    /// </summary>
    public class DeletePageDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeletePageDalProcess process = (DeletePageDalProcess)param;
            UDICommand = "delete from pageinfo where id = ?";
            Parameters = new object[] { process.ID };
        }
    }
}
