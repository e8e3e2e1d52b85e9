namespace PriteRex.Logic.BBS
{
    /// <summary>
    /// フォーラムの一覧の用途
    /// </summary>
    public enum ForumListType
    {
        /// <summary>公開ページのフォーラム一覧</summary>
        Forum
    }
}
