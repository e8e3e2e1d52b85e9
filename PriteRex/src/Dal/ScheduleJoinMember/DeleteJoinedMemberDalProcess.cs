namespace PriteRex.Dal.ScheduleJoinMember
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 参加状態を削除するプロセスパラメータ
    /// </summary>
    public class DeleteJoinedMemberDalProcess : FetchProcessParam
    {
        /// <summary>
        /// スケジュールのIDを取得または設定する変数
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// ユーザ名わ取得または設定する変数
        /// </summary>
        public string UesrName { get; set; }
    }
}
