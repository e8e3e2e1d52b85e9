/*
 * Adds a newsletter row from InsertNewsDalProcess, with click fixed at 0 in the SQL and status
 * bound to the name of DataStatus.Available, so the new item is counted by GetNewsCountDalFetch.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    /// <summary>
    /// ニュースを追加する（公開状態、クリック数0）
    /// </summary>
    public class InsertNewsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertNewsDalProcess process = (InsertNewsDalProcess)param;
            UDICommand = "insert into newsletter (newstitle, newscontent, reg_datetime, newstagid, click, status) values (?, ?, ?, ?, 0, ?)";
            Parameters = new object[] { process.NewsTitle, process.NewsContent, process.RegDatetime, process.NewsTagId, DataStatus.Available.ToString() };
        }
    }
}
