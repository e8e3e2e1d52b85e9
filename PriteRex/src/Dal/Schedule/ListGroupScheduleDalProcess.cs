namespace PriteRex.Dal.Schedule
{
    using System;

    using SYLAREL.DataAccess;

    #region

    #endregion

    /// <summary>
    /// ListGroupScheduleDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ListGroupScheduleDalProcess : FetchProcessParam
    {
        /// <summary>
        /// グループIDのプロパティ
        /// </summary>
        public int GroupID { get; set; }

        /// <summary>
        /// 開始日付（検索用）のプロパティ
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
