/*
 * Builds a one-parameter insert into forum that supplies only forumname from
 * InsertForumDalProcess, so no other column is set by this statement.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    /// <summary>
    /// フォーラムを追加する
    /// </summary>
    public class InsertForumDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "insert into forum (forumname) values (?)";
            Parameters = new object[] { ((InsertForumDalProcess)param).ForumName };
        }
    }
}
