namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// GetGroupInfoDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class GetGroupInfoDalProcess : FetchProcessParam
    {
        /// <summary>
        /// グループIDを取得または設定する。
        /// </summary>
        public int GroupId { get; set; }
    }

    #endregion
}
