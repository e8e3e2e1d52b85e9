using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    /// <summary>
    /// InsertForumDalFetch のパラメータ
    /// </summary>
    public class InsertForumDalProcess : FetchProcessParam
    {
        /// <summary>フォーラム名</summary>
        public string ForumName { get; set; }
    }
}
