using System.Collections.Generic;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.GroupInfo
{
    /// <summary>
    /// ListGroupUsersDalFetch用のプロセスパラメータ（グループの一覧と、ページ）
    /// </summary>
    public class ListGroupUsersDalProcess : FetchProcessParam
    {
        /// <summary>
        /// グループIDの一覧
        /// </summary>
        public List<string> GroupList { get; set; }

        /// <summary>
        /// 1ページの件数（0は全件）
        /// </summary>
        public int OnePageMaxItemsCount { get; set; }

        /// <summary>
        /// ページ番号(1から)
        /// </summary>
        public int PageIndex { get; set; }
    }
}
