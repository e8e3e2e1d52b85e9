/*
 * One schedule row of a list, filled field by field by ListScheduleBizLogic.Fill.
 * ListAllMemberScheduleBizResultElement derives from it, so the same Fill serves both lists. It
 * carries no description, which only ScheduleDetailBizResult holds.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュール一覧の1行
    /// </summary>
    public class ListScheduleBizResultElement : BizResultElement
    {
        public int ID { get; set; }

        public string Title { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>ScheduleTypeの値（2は連続）</summary>
        public int Type { get; set; }

        public string RepeatString { get; set; }

        public string AuthorID { get; set; }

        /// <summary>グループのスケジュールのグループID（個人は0）</summary>
        public int GroupID { get; set; }

        /// <summary>DataStatusの名前</summary>
        public string Status { get; set; }
    }
}
