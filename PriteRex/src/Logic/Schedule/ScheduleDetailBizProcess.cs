/*
 * Carries the int schedule ID, which ScheduleDetailBizLogic passes unchanged to its query.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュール1件の詳細（ID）
    /// </summary>
    public class ScheduleDetailBizProcess : BizProcessParm
    {
        public int ID { get; set; }
    }
}
