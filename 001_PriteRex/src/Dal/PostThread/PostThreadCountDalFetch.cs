using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// フォーラムのスレッドの数を取得する
    /// </summary>
    public class PostThreadCountDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select count(*) from postthread where forumid = ? and parentthreadid = 0";
            Parameters = new object[] { ((ListPostThreadDalProcess)param).ForumId };
        }
    }
}
