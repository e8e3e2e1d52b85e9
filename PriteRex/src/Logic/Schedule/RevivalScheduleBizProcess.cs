/*
 * Carries the schedule ID as text, which RevivalScheduleBizLogic converts with Convert.ToInt32.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 取り消したスケジュールの復活（ID）
    /// </summary>
    public class RevivalScheduleBizProcess : BizProcessParm
    {
        public string ID { get; set; }
    }
}
