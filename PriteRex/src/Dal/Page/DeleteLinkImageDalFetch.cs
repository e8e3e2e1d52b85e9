/*
 * Clears the link image of one pageinfo row by writing an empty string into linkimage; only the
 * page id is bound as a parameter.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// ページのリンク画像を削除する
    /// </summary>
    public class DeleteLinkImageDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteLinkImageDalProcess process = (DeleteLinkImageDalProcess)param;
            UDICommand = "update pageinfo set linkimage = '' where id = ?";
            Parameters = new object[] { process.PageID };
        }
    }
}
