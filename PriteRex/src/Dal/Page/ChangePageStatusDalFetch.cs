/*
 * Sets the status column of one pageinfo row to the string in ChangePageStatusDalProcess.Status,
 * passed through as is with no check against DataStatus.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページの状態を変更する
    /// </summary>
    public class ChangePageStatusDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            ChangePageStatusDalProcess process = (ChangePageStatusDalProcess)param;
            UDICommand = "update pageinfo set status = ? where id = ?";
            Parameters = new object[] { process.Status, process.PageID };
        }
    }
}
