/*
 * Adds one pageauthsetting row that links PageId to GroupId. Granting several groups takes one
 * call per group, and the statement itself does no duplicate check.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページを閲覧できるグループを追加する
    /// </summary>
    public class InsertPageAuthSettingDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            PageAuthSettingDalProcess process = (PageAuthSettingDalProcess)param;
            UDICommand = "insert into pageauthsetting (pageid, groupid) values (?, ?)";
            Parameters = new object[] { process.PageId, process.GroupId };
        }
    }
}
