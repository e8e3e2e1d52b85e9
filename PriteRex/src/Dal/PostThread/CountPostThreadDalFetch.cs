/*
 * Counts only thread-starting posts, those with parentthreadid 0, in one forum; it reads ForumId
 * from a ListPostThreadDalProcess parameter.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// フォーラムのスレッド数
    /// </summary>
    public class CountPostThreadDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select count(*) from postthread where forumid = ? and parentthreadid = 0";
            Parameters = new object[] { ((ListPostThreadDalProcess)param).ForumId };
        }
    }
}
