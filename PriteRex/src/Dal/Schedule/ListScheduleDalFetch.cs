/*
 * Lists schedules overlapping the seven days that start at StartDate's midnight, optionally only
 * those of one user, and turns each row into a ListScheduleDalResultElement through its shared
 * Read helper. The select list comes from ListScheduleDalResultElement.Columns, so the SQL and
 * Read keep the same column order.
 */
namespace PriteRex.Dal.Schedule
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 開始日付からの7日間にかかるスケジュールを、ユーザ（作成者か参加者）で、またはユーザを問わず取得するDalFetch
    /// </summary>
    public class ListScheduleDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListScheduleDalProcess process = (ListScheduleDalProcess)param;
            // A schedule counts if it starts before the window end and ends on or after its start:
            // StartDate day 1 at 15:00 gives day 1 00:00 to day 8 00:00, so a schedule ending day
            // 1 at 08:00 is included and one starting day 8 at 00:00 is not.
            SelectCommand = "select " + ListScheduleDalResultElement.Columns + " from schedule where starttime < ? and endtime >= ?";
            if (string.IsNullOrEmpty(process.UserName))
            {
                Parameters = new object[] { process.StartDate.Date.AddDays(7), process.StartDate.Date };
            }
            else
            {
                // A user matches as author or as a member listed in schedulejoinmember; UserName
                // fills both placeholders.
                SelectCommand += " and (authorid = ? or id in (select scheduleid from schedulejoinmember where username = ?))";
                Parameters = new object[] { process.StartDate.Date.AddDays(7), process.StartDate.Date, process.UserName, process.UserName };
            }
            // Appended last so it follows the optional user filter.
            SelectCommand += " order by starttime, schedule.id";
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            // With no rows the returned result is empty, not null.
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                result.Add(ListScheduleDalResultElement.Read(new ListScheduleDalResultElement(), row));
            }
            return result;
        }
    }
}
