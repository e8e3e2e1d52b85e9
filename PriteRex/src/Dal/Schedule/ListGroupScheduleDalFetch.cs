/*
 * Reuses ListScheduleDalFetch's row reading and changes only the query: schedules of one group
 * plus groupid-0 schedules written by that group's members, overlapping the seven-day window.
 */
namespace PriteRex.Dal.Schedule
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 開始日付からの7日間にかかる、グループのスケジュールとそのグループのユーザの個人スケジュールを取得するDalFetch
    /// </summary>
    public class ListGroupScheduleDalFetch : ListScheduleDalFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListGroupScheduleDalProcess process = (ListGroupScheduleDalProcess)param;
            SelectCommand = "select " + ListScheduleDalResultElement.Columns + " from schedule where starttime < ? and endtime >= ?"
                + " and (groupid = ? or (groupid = 0 and authorid in (select username from userinfo where usergroup = ?)))"
                + " order by starttime, schedule.id";
            // GroupID fills two placeholders; the window runs from StartDate's midnight to
            // midnight seven days later.
            Parameters = new object[] { process.StartDate.Date.AddDays(7), process.StartDate.Date, process.GroupID, process.GroupID };
        }
    }
}
