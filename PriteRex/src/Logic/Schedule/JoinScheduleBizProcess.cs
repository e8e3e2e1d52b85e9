/*
 * Carries an int schedule ID and a user name, which JoinScheduleBizLogic passes on unchanged.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュールへの参加（ID、ユーザ名）
    /// </summary>
    public class JoinScheduleBizProcess : BizProcessParm
    {
        public int ID { get; set; }

        public string UserName { get; set; }
    }
}
