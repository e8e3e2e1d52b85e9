namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListForumBizLogic のパラメータ（なしでもよい）
    /// </summary>
    public class ListForumBizProcess : BizProcessParm
    {
        /// <summary>一覧の用途</summary>
        public ForumListType ListType { get; set; }
    }
}
