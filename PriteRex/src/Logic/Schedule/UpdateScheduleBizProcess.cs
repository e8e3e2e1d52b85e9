/*
 * Carries the new values for one schedule, which UpdateScheduleBizLogic copies field by field. No
 * author, group or registration time is carried.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュールの変更
    /// </summary>
    public class UpdateScheduleBizProcess : BizProcessParm
    {
        /// <summary>
        /// Schedule ID as text; Convert.ToInt32 throws on input that is not numeric.
        /// </summary>
        public string ID { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>ScheduleTypeの値（2は連続）</summary>
        public int Type { get; set; }

        /// <summary>繰り返しの場合のCycleDatetimeの文字列</summary>
        public string RepeatString { get; set; }
    }
}
