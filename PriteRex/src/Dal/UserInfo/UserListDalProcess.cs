namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// UserListDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UserListDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 1ページの件数を取得または設定する。
        /// </summary>
        public int OnePageMaxItemsCount { get; set; }

        /// <summary>
        /// ページ番号(1から)を取得または設定する。
        /// </summary>
        public int PageIndex { get; set; }
    }

    #endregion
}
