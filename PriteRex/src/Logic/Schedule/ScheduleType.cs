namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// スケジュールの種類（2は連続）
    /// </summary>
    public enum ScheduleType
    {
        /// <summary>一度だけ</summary>
        OneTime = 0,

        /// <summary>繰り返し</summary>
        Repeat = 1
    }
}
