namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertUserDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class InsertUserDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// パスワード(Md5Cryptogram.Md5Hash)を取得または設定する。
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
}
