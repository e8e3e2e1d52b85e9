/*
 * Lists a schedule's members with their friendly names. The query is overridden, and row reading
 * is inherited from ListGroupUsersDalFetch.
 */
namespace PriteRex.Dal.ScheduleJoinMember
{
    using PriteRex.Dal.GroupInfo;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュールの参加者（ユーザ名とニックネーム）を取得するDalFetch（パラメータはJoinScheduleDalProcessのID）
    /// 行はグループのユーザ一覧と同じく読む
    /// </summary>
    public class ListScheduleJoinMemberDalFetch : ListGroupUsersDalFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // The left join keeps a member whose user name has no userinfo row, with a null
            // friendly name. Rows are sorted by user name, and the column order matters because
            // the reader is inherited.
            SelectCommand = "select schedulejoinmember.username, friendlyname from schedulejoinmember"
                + " left join userinfo on userinfo.username = schedulejoinmember.username where scheduleid = ? order by schedulejoinmember.username";
            // The parameter must be a JoinScheduleDalProcess, and only its ID is used.
            Parameters = new object[] { ((JoinScheduleDalProcess)param).ID };
        }
    }
}
