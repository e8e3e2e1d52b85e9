namespace PriteRex.Logic.PostThread
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// スレッドの一覧の1件（文字はHTMLとXMLにそのまま書ける形）
    /// </summary>
    public class ListPostThreadBizResultElement : BizResultElement
    {
        /// <summary>スレッドID</summary>
        public string ID { get; set; }

        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>タイトル</summary>
        public string PostTitle { get; set; }

        /// <summary>内容（サニタイズしたHTMLをエンコードしたもの）</summary>
        public string PostContent { get; set; }

        /// <summary>投稿日時</summary>
        public DateTime PostDatetime { get; set; }

        /// <summary>閲覧回数</summary>
        public int ClickCount { get; set; }

        /// <summary>返信の数</summary>
        public int ReplyCount { get; set; }
    }
}
