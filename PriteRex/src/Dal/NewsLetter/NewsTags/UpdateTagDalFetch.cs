/*
 * Renames the newstags row that matches UpdateTagDalProcess.TagID; the name is bound first and the
 * id second, in placeholder order.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.NewsTags
{
    /// <summary>
    /// タグの名前を変更する
    /// </summary>
    public class UpdateTagDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateTagDalProcess process = (UpdateTagDalProcess)param;
            UDICommand = "update newstags set tagname = ? where id = ?";
            Parameters = new object[] { process.TagName, process.TagID };
        }
    }
}
