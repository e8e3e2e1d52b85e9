namespace PriteRex.Dal.PostThread
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListPostThreadDalFetch、CountPostThreadDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class ListPostThreadDalProcess : FetchProcessParam
    {
        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>ページ番号（1から）</summary>
        public int PageIndex { get; set; }

        /// <summary>1ページのスレッド数</summary>
        public int OnePageMaxItemsCount { get; set; }
    }
}
