namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UserExistCheckDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UserExistCheckDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }
    }
}
