/*
 * Carries the values for one new schedule, and InsertScheduleBizLogic copies every field unchanged
 * into its DAL parameter.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュールの登録
    /// </summary>
    public class InsertScheduleBizProcess : BizProcessParm
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>ScheduleTypeの値（2は連続）</summary>
        public int Type { get; set; }

        /// <summary>繰り返しの場合のCycleDatetimeの文字列</summary>
        public string RepeatString { get; set; }

        public string AuthorID { get; set; }

        /// <summary>グループのスケジュールのグループID（個人は0）</summary>
        public int GroupId { get; set; }

        /// <summary>
        /// This value is stored together with AuthorID, and the same pair can be given to
        /// GetCurrentRegistedBizLogic to find the new schedule's ID.
        /// </summary>
        public DateTime RegistedTime { get; set; }
    }
}
