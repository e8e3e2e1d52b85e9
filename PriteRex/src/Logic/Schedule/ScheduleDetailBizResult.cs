/*
 * Detail of one schedule, filled by ScheduleDetailBizLogic from a returned row. Unlike the list
 * elements, it has Description, the author's nickname and the last update time. When no row is
 * found its fields keep their defaults, for example a null Title and a StartTime of
 * DateTime.MinValue.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュール1件の詳細
    /// </summary>
    public class ScheduleDetailBizResult : BizResult
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>ScheduleTypeの値（2は連続）</summary>
        public int Type { get; set; }

        public string RepeatString { get; set; }

        public string AuthorID { get; set; }

        /// <summary>作成者のニックネーム</summary>
        public string FriendlyName { get; set; }

        /// <summary>DataStatusの名前</summary>
        public string Status { get; set; }

        /// <summary>最後の変更日時（ない場合はMinValue）</summary>
        public DateTime LastUpdateTime { get; set; }
    }
}
