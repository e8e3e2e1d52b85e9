/*
 * Deletes the newstags row with the given id; this statement does not touch newsletter rows that
 * point at that tag.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.NewsTags
{
    /// <summary>
    /// タグを削除する
    /// </summary>
    public class DelTagDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            DelTagDalProcess process = (DelTagDalProcess)param;
            UDICommand = "delete from newstags where id = ?";
            Parameters = new object[] { process.TagID };
        }
    }
}
