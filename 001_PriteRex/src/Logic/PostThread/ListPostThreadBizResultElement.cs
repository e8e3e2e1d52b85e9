namespace PriteRex.Logic.PostThread
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// スレッド一つ（最初の投稿）
    /// </summary>
    public class ListPostThreadBizResultElement : BizResultElement
    {
        /// <summary>スレッドID</summary>
        public string ID { get; set; }

        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>タイトル</summary>
        public string PostTitle { get; set; }

        /// <summary>内容</summary>
        public string PostContent { get; set; }

        /// <summary>投稿日時</summary>
        public DateTime PostDatetime { get; set; }

        /// <summary>クリック数</summary>
        public int ClickCount { get; set; }

        /// <summary>返信数</summary>
        public int ReplyCount { get; set; }
    }
}
