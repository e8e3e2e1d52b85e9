namespace PriteRex.Logic.PostThread
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListPostThreadBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class ListPostThreadBizProcess : BizProcessParm
    {
        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>ページ番号（1から、0も最初のページ）</summary>
        public int PageIndex { get; set; }

        /// <summary>1ページのスレッド数</summary>
        public int OnePageMaxItemsCount { get; set; }
    }
}
