/*
 * Chooses whose schedules ListScheduleBizLogic lists from StartDate: a non-empty UserName is used,
 * and otherwise GroupID.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// ユーザ（UserName）またはグループ（GroupID）の7日間のスケジュール
    /// </summary>
    public class ListScheduleBizProcess : BizProcessParm
    {
        public string UserName { get; set; }

        /// <summary>
        /// This value is read only when UserName is null or empty.
        /// </summary>
        public int GroupID { get; set; }

        public DateTime StartDate { get; set; }
    }
}
