/*
 * Counts available newsletter rows, limited to one tag when TagID is nonzero. The count query is
 * placed in ScalarCommand for the scalar fetch base to run.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    public class PostCountDalFetch : DalScalarFetch
    {
        #region 构造函数
        public PostCountDalFetch()
        { }
        #endregion
        #region 重写方法

        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select count(*) from newsletter  where status = '" + DataStatus.Available.ToString() + "'";
            // TagID 0 leaves the tag condition out, so all tags are counted.
            if (((PostCountDalProcess)param).TagID != 0)
                ScalarCommand += " and newstagid = " + ((PostCountDalProcess)param).TagID+";";
        }

        #endregion
    }
}
