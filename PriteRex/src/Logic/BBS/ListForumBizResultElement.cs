namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// フォーラムの一覧の1件
    /// </summary>
    public class ListForumBizResultElement : BizResultElement
    {
        /// <summary>フォーラムID</summary>
        public string ID { get; set; }

        /// <summary>フォーラム名</summary>
        public string ForumName { get; set; }

        /// <summary>説明</summary>
        public string Description { get; set; }

        /// <summary>フォーラムの管理者なら1（管理者を記録しないので0）</summary>
        public int Moderator { get; set; }
    }
}
