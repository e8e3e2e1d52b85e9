/*
 * Builds the delete that removes one user from one schedule's member list.
 */
namespace PriteRex.Dal.ScheduleJoinMember
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザをスケジュールの参加者から外すDalFetch
    /// </summary>
    public class DeleteJoinedMemberDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteJoinedMemberDalProcess p = (DeleteJoinedMemberDalProcess)param;
            // Both keys must match, so only that pairing row is removed and the schedule and user
            // rows remain. If no row matches, nothing is deleted.
            UDICommand = "delete from schedulejoinmember where scheduleid = ? and username = ?";
            Parameters = new object[] { p.ID, p.UesrName };
        }
    }
}
