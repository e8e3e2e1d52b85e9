/*
 * Reads one schedule by id together with its description, last update time and the author's
 * friendlyname from userinfo. The first nine columns are filled by
 * ListScheduleDalResultElement.Read, and the three extra columns follow at positions 9 to 11.
 */
namespace PriteRex.Dal.Schedule
{
    using System;
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュール1件と作成者のニックネームを取得するDalFetch
    /// </summary>
    public class ScheduleDetailDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select " + ListScheduleDalResultElement.Columns + ", description, lastupdatetime, friendlyname"
                + " from schedule left join userinfo on userinfo.username = schedule.authorid where schedule.id = ?";
            Parameters = new object[] { ((ScheduleDetailDalProcess)param).ID };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            // An unknown id gives an empty result, since an element is added only per row.
            foreach (Row row in dataContainer.Rows)
            {
                ScheduleDetailDalResultElement detail = ListScheduleDalResultElement.Read(new ScheduleDetailDalResultElement(), row);
                detail.Description = row[9].ToString();
                // An empty lastupdatetime becomes DateTime.MinValue instead of throwing in
                // Convert.ToDateTime.
                detail.LastUpdateTime = string.IsNullOrEmpty(row[10].ToString()) ? DateTime.MinValue : Convert.ToDateTime(row[10].ToString());
                detail.FriendlyName = row[11].ToString();
                result.Add(detail);
            }
            return result;
        }
    }
}
