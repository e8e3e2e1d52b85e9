/*
 * Builds the parameterized update that rewrites a schedule's content by id and marks the row as
 * modified.
 */
namespace PriteRex.Dal.Schedule
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュールの内容を変更するDalFetch（状態は変更済み）
    /// </summary>
    public class UpdateScheduleDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            // The parameter must be an InsertScheduleDalProcess; any other FetchProcessParam makes
            // this cast throw InvalidCastException.
            InsertScheduleDalProcess p = (InsertScheduleDalProcess)param;
            UDICommand = "update schedule set title = ?, description = ?, starttime = ?, endtime = ?, type = ?, repeatstring = ?, lastupdatetime = ?, status = ? where id = ?";
            // Values follow the placeholder order. lastupdatetime comes from the local clock when
            // the command is built, and status is written as the text from ToString().
            Parameters = new object[] { p.Title, p.Description, p.StartTime, p.EndTime, p.Type, p.RepeatString, DateTime.Now, DataStatus.Modified.ToString(), p.ID };
        }
    }
}
