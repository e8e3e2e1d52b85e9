namespace PriteRex.Dal.PostThread
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スレッド一つ（最初の投稿と返信数）
    /// </summary>
    public class ListPostThreadDalResultElement : DalSelectResultElement
    {
        /// <summary>スレッドID</summary>
        public int ID { get; set; }

        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>タイトル</summary>
        public string PostTitle { get; set; }

        /// <summary>内容</summary>
        public string PostContent { get; set; }

        /// <summary>投稿日時</summary>
        public DateTime PostDatetime { get; set; }

        /// <summary>返信数</summary>
        public int ReplyCount { get; set; }
    }
}
