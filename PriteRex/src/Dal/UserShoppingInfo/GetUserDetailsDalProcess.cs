namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetUserDetailsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class GetUserDetailsDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ユーザIDを取得または設定する。
        /// </summary>
        public string UserID { get; set; }
    }
}
