namespace PriteRex.Dal.ScheduleJoinMember
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 参加者を取得するを行うプロセスパラメータ
    /// </summary>
    public class JoinScheduleDalProcess : FetchProcessParam
    {
        /// <summary>
        /// スケジュールのIDを取得または設定するプロパティ
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// ユーザ名わ取得または設定するプロパティ
        /// </summary>
        public string UserName { get; set; }
    }
}
