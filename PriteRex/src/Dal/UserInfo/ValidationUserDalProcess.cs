namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// ValidationUserDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ValidationUserDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// パスワード(Md5Cryptogram.Md5Hash)を取得または設定する。
        /// </summary>
        public string Password { get; set; }
    }

    #endregion
}
