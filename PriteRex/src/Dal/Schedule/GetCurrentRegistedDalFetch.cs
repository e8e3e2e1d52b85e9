/*
 * Finds the id of the schedule an author inserted at a given registration time, reading AuthorID
 * and RegistedTime from the same InsertScheduleDalProcess given to InsertScheduleDalFetch so they
 * match exactly.
 */
namespace PriteRex.Dal.Schedule
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザが登録日時に登録したスケジュールのIDを取得するDalFetch
    /// </summary>
    public class GetCurrentRegistedDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            InsertScheduleDalProcess p = (InsertScheduleDalProcess)param;
            // max keeps the result to one value if the author registered twice at the same time.
            ScalarCommand = "select max(id) from schedule where authorid = ? and registedtime = ?";
            Parameters = new object[] { p.AuthorID, p.RegistedTime };
        }
    }
}
