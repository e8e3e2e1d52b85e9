/*
 * Carries the schedule ID as text, which DeleteScheduleBizLogic converts with Convert.ToInt32.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュールの取消（ID）
    /// </summary>
    public class DeleteScheduleBizProcess : BizProcessParm
    {
        public string ID { get; set; }
    }
}
