/*
 * Inserts one newstags row that holds only the tag name; the database assigns the id, and
 * GetCurrentInsertedDalFetch reads it back.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.NewsTags
{
    /// <summary>
    /// タグを追加する
    /// </summary>
    public class InsertTagDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertTagDalProcess process = (InsertTagDalProcess)param;
            UDICommand = "insert into newstags (tagname) values (?)";
            Parameters = new object[] { process.TagName };
        }
    }
}
