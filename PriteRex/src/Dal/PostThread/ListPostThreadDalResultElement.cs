using System;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// スレッドの一覧の1件（スレッドの最初の投稿）
    /// </summary>
    public class ListPostThreadDalResultElement : DalSelectResultElement
    {
        /// <summary>ID</summary>
        public int ID { get; set; }

        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>タイトル</summary>
        public string PostTitle { get; set; }

        /// <summary>内容</summary>
        public string PostContent { get; set; }

        /// <summary>投稿日時</summary>
        public DateTime PostDatetime { get; set; }

        /// <summary>閲覧回数</summary>
        public int ClickCount { get; set; }

        /// <summary>返信の数</summary>
        public int ReplyCount { get; set; }
    }
}
