using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// DisplayProductListDalFetch のパラメータ
    /// </summary>
    public class DisplayProductListDalProcess : FetchProcessParam
    {
        /// <summary>商品種別ID</summary>
        public int KindsID { get; set; }

        /// <summary>ページ番号（1から）</summary>
        public int PageIndex { get; set; }

        /// <summary>1ページの件数</summary>
        public int OnePageMaxItemsCount { get; set; }
    }
}
