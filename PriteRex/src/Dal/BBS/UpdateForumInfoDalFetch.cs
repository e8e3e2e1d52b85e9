/*
 * Renames one forum. Parameters list the name before the ID because that is the order of the two ?
 * marks in the SQL.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    /// <summary>
    /// フォーラム名を変更する
    /// </summary>
    public class UpdateForumInfoDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "update forum set forumname = ? where id = ?";
            Parameters = new object[] { ((UpdateForumInfoDalProcess)param).ForumName, ((UpdateForumInfoDalProcess)param).ID };
        }
    }
}
