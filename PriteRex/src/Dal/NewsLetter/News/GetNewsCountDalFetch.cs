/*
 * Counts the newsletter rows under one tag whose status holds the name of DataStatus.Available, so
 * rows set to Deleted drop out of the count.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    /// <summary>
    /// タグの公開中のニュースの件数
    /// </summary>
    public class GetNewsCountDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select count(*) from newsletter where status = ? and newstagid = ?";
            Parameters = new object[] { DataStatus.Available.ToString(), ((GetNewsCountDalProcess)param).TagID };
        }
    }
}
