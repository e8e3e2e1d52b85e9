/*
 * Holds one schedule's detail row: the fields inherited from ListScheduleDalResultElement plus
 * description, last update time and friendly name.
 */
namespace PriteRex.Dal.Schedule
{
    using System;

    /// <summary>
    /// スケジュール1件の詳細
    /// </summary>
    public class ScheduleDetailDalResultElement : ListScheduleDalResultElement
    {
        public string Description { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public string FriendlyName { get; set; }
    }
}
