namespace PriteRex.Logic.PostThread
{
    using System;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertPostThreadBizLogic のパラメータ
    /// </summary>
    public class InsertPostThreadBizProcess : BizProcessParm
    {
        /// <summary>Insert（新しいスレッド）または Reply（返信）</summary>
        public string Action { get; set; }

        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }

        /// <summary>返信先のスレッドID（新しいスレッドは0）</summary>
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
