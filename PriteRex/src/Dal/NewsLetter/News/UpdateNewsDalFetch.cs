/*
 * Overwrites the title, content and tag of one newsletter row; status and click are left
 * untouched, so a deleted item stays deleted.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    /// <summary>
    /// ニュースのタイトル、内容、タグを更新する
    /// </summary>
    public class UpdateNewsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateNewsDalProcess process = (UpdateNewsDalProcess)param;
            UDICommand = "update newsletter set newstitle = ?, newscontent = ?, newstagid = ? where id = ?";
            // The id goes last to fill the where placeholder.
            Parameters = new object[] { process.NewsTitle, process.NewsContent, process.NewsTagId, process.NewsID };
        }
    }
}
