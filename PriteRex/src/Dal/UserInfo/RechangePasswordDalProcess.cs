namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// RechangePasswordDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class RechangePasswordDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 新しいパスワード(Md5Cryptogram.Md5Hash)を取得または設定する。
        /// </summary>
        public string Password { get; set; }
    }
}
