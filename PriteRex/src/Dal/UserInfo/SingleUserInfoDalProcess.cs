namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// SingleUserInfoDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class SingleUserInfoDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }
    }

    #endregion
}
