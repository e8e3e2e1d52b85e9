/*
 * Carries the values of one schedule; the insert writes every property except ID, and
 * GetCurrentRegistedDalFetch reads AuthorID and RegistedTime to look the new row up.
 */
namespace PriteRex.Dal.Schedule
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertScheduleDalFetch、UpdateScheduleDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class InsertScheduleDalProcess : FetchProcessParam
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Type { get; set; }
        public string RepeatString { get; set; }
        public string AuthorID { get; set; }
        /// <summary>
        /// Stored in groupid; ListGroupScheduleDalFetch treats groupid 0 as a member's personal
        /// schedule.
        /// </summary>
        public int GroupId { get; set; }
        public DateTime RegistedTime { get; set; }
    }
}
