/*
 * One schedule row of a list, plus the Columns text and the Read helper that the schedule list and
 * detail queries use to fill an element from a row in that column order.
 */
namespace PriteRex.Dal.Schedule
{
    using System;
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュール一覧の1行
    /// </summary>
    public class ListScheduleDalResultElement : DalSelectResultElement
    {
        /// <summary>一覧のSQLが取得する列（この順）</summary>
        internal const string Columns = "schedule.id, title, starttime, endtime, type, repeatstring, authorid, groupid, schedule.status";

        public int ID { get; set; }
        public string Title { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Type { get; set; }
        public string RepeatString { get; set; }
        public string AuthorID { get; set; }
        public int GroupID { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Columnsの順の行の値を element に入れる
        /// </summary>
        internal static T Read<T>(T element, Row row) where T : ListScheduleDalResultElement
        {
            // Numbers and dates are parsed from text; an empty value in these columns throws
            // FormatException.
            element.ID = Convert.ToInt32(row[0].ToString());
            element.Title = row[1].ToString();
            element.StartTime = Convert.ToDateTime(row[2].ToString());
            element.EndTime = Convert.ToDateTime(row[3].ToString());
            element.Type = Convert.ToInt32(row[4].ToString());
            element.RepeatString = row[5].ToString();
            element.AuthorID = row[6].ToString();
            element.GroupID = Convert.ToInt32(row[7].ToString());
            element.Status = row[8].ToString();
            return element;
        }
    }
}
