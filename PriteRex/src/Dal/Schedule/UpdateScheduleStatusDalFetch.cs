/*
 * Builds the update that sets a schedule's status to the given value and stamps its last update
 * time.
 */
namespace PriteRex.Dal.Schedule
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュールの状態（取消、復活）を変更するDalFetch
    /// </summary>
    public class UpdateScheduleStatusDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            ScheduleDetailDalProcess p = (ScheduleDetailDalProcess)param;
            UDICommand = "update schedule set status = ?, lastupdatetime = ? where id = ?";
            // Status is passed through as supplied, whereas UpdateScheduleDalFetch always writes
            // Modified. The time is the local clock when the command is built.
            Parameters = new object[] { p.Status, DateTime.Now, p.ID };
        }
    }
}
