namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// DeleteUserDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class DeleteUserDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }
    }

    #endregion
}
