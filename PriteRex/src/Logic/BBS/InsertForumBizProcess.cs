namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertForumBizLogic のパラメータ
    /// </summary>
    public class InsertForumBizProcess : BizProcessParm
    {
        /// <summary>フォーラム名</summary>
        public string ForumName { get; set; }
    }
}
