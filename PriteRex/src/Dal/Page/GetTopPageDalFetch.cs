/*
 * Uses select top 1 with order by pageorder, id, so a tie on pageorder goes to the lower id; the
 * status parameter is the name of DataStatus.Enable.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// カルチャーの有効なトップページ（親のないページの表示順の最初）のIDを取得する
    /// </summary>
    public class GetTopPageDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select top 1 id from pageinfo where culture = ? and toppageid = 0 and status = ? order by pageorder, id";
            Parameters = new object[] { ((GetTopPageDalProcess)param).Culture, DataStatus.Enable.ToString() };
        }
    }
}
