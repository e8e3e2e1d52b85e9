namespace PriteRex.Logic.PostThread
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// スレッドの1投稿（タイトルと名前はサニタイズしたHTML、内容はそれをエンコードしたもの）
    /// </summary>
    public class OneThreadBizResultElement : BizResultElement
    {
        /// <summary>投稿ID</summary>
        public int ID { get; set; }

        /// <summary>スレッドID（最初の投稿は0）</summary>
        public int ParentThreadId { get; set; }

        /// <summary>会員のユーザ名（ゲストは空）</summary>
        public string UserName { get; set; }

        /// <summary>表示する名前</summary>
        public string UserNickName { get; set; }

        /// <summary>タイトル</summary>
        public string PostTitle { get; set; }

        /// <summary>内容</summary>
        public string PostContent { get; set; }

        /// <summary>投稿日時</summary>
        public DateTime PostDatetime { get; set; }
    }
}
