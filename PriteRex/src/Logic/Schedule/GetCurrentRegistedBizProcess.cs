/*
 * Holds the user name and registration time that GetCurrentRegistedBizLogic passes on as the
 * author and registration time of its lookup.
 */
using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// ユーザが登録日時に登録したスケジュールのID取得
    /// </summary>
    public class GetCurrentRegistedBizProcess : BizProcessParm
    {
        public string UserName { get; set; }

        public DateTime RegistedTime { get; set; }
    }
}
