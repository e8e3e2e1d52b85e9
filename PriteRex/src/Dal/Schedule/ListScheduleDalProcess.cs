namespace PriteRex.Dal.Schedule
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListScheduleDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ListScheduleDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名（作成者か参加者）。空は全員
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 開始日付（この日から7日間）
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
