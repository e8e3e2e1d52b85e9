/*
 * Builds the insert that adds a user to a schedule's members as one (scheduleid, username) row.
 */
namespace PriteRex.Dal.ScheduleJoinMember
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザをスケジュールの参加者に加えるDalFetch
    /// </summary>
    public class JoinScheduleDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            JoinScheduleDalProcess p = (JoinScheduleDalProcess)param;
            // Nothing here checks for an existing row with the same pair before inserting.
            UDICommand = "insert into schedulejoinmember (scheduleid, username) values (?, ?)";
            Parameters = new object[] { p.ID, p.UserName };
        }
    }
}
