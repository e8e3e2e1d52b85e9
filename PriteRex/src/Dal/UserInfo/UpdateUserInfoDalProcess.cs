namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// UpdateUserInfoDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateUserInfoDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 新しいパスワード(Md5Cryptogram.Md5Hash、変えないときは null)を取得または設定する。
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// ニックネームを取得または設定する。
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// グループIDを取得または設定する。
        /// </summary>
        public int UserGroup { get; set; }
    }

    #endregion
}
