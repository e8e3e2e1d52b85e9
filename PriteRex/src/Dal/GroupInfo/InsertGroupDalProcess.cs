namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// InsertGroupDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class InsertGroupDalProcess : FetchProcessParam
    {
        /// <summary>
        /// グループ名を取得または設定する。
        /// </summary>
        public string GroupName { get; set; }
    }

    #endregion
}
