namespace PriteRex.Dal.Schedule
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ScheduleDetailDalFetch、UpdateScheduleStatusDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ScheduleDetailDalProcess : FetchProcessParam
    {
        /// <summary>
        /// スケジュールのID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 新しい状態（DataStatusの名前、状態の変更用）
        /// </summary>
        public string Status { get; set; }
    }
}
