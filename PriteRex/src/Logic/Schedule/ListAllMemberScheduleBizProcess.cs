/*
 * Holds only the start date that ListAllMemberScheduleBizLogic passes to the schedule list query.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 全員の7日間のスケジュール（開始日付）
    /// </summary>
    public class ListAllMemberScheduleBizProcess : BizProcessParm
    {
        public DateTime StartDate { get; set; }
    }
}
