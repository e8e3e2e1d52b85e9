using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// ListPostThreadDalFetch と CountPostThreadDalFetch のパラメータ
    /// </summary>
    public class ListPostThreadDalProcess : FetchProcessParam
    {
        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>ページ番号（1から）</summary>
        public int PageIndex { get; set; }

        /// <summary>1ページの件数</summary>
        public int OnePageMaxItemsCount { get; set; }
    }
}
