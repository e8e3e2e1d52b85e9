using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    /// <summary>
    /// UpdateForumInfoDalFetch のパラメータ
    /// </summary>
    public class UpdateForumInfoDalProcess : FetchProcessParam
    {
        /// <summary>フォーラムID</summary>
        public int ID { get; set; }

        /// <summary>新しいフォーラム名</summary>
        public string ForumName { get; set; }
    }
}
