namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// ListNewsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ListNewsDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 取得件数(0 はページ単位)を取得または設定する。
        /// </summary>
        public int SelectCount { get; set; }

        /// <summary>
        /// 1ページの件数を取得または設定する。
        /// </summary>
        public int OnePageMaxItemsCount { get; set; }

        /// <summary>
        /// ページ番号(1から)を取得または設定する。
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// タグID(0 は全タグ)を取得または設定する。
        /// </summary>
        public int TagID { get; set; }
    }

    #endregion
}
