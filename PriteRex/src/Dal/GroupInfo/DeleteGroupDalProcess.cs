namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// DeleteGroupDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class DeleteGroupDalProcess : FetchProcessParam
    {
        /// <summary>
        /// グループIDを取得または設定する。
        /// </summary>
        public int GroupId { get; set; }
    }

    #endregion
}
