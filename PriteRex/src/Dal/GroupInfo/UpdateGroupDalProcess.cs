namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// UpdateGroupDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateGroupDalProcess : FetchProcessParam
    {
        /// <summary>
        /// グループIDを取得または設定する。
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// グループ名を取得または設定する。
        /// </summary>
        public string GroupName { get; set; }
    }

    #endregion
}
