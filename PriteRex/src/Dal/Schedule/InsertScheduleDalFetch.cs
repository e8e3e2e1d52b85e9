/*
 * Inserts one schedule row from InsertScheduleDalProcess. Status is not taken from the parameters;
 * it is always the string form of DataStatus.Normal, and the ID property is not written.
 */
namespace PriteRex.Dal.Schedule
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュールを登録するDalFetch（状態は通常）
    /// </summary>
    public class InsertScheduleDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertScheduleDalProcess p = (InsertScheduleDalProcess)param;
            UDICommand = "insert into schedule (title, description, starttime, endtime, type, repeatstring, authorid, groupid, registedtime, status)"
                + " values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // Values follow the ten listed columns in order; the stored RegistedTime is what
            // GetCurrentRegistedDalFetch later matches to find the new row.
            Parameters = new object[] { p.Title, p.Description, p.StartTime, p.EndTime, p.Type, p.RepeatString, p.AuthorID, p.GroupId, p.RegistedTime, DataStatus.Normal.ToString() };
        }
    }
}
