/*
 * Builds a one-parameter delete of the forum row whose id equals DeleteForumDalProcess.ID, and any
 * other parameter type throws InvalidCastException.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    /// <summary>
    /// フォーラムを削除する
    /// </summary>
    public class DeleteForumDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from forum where id = ?";
            Parameters = new object[] { ((DeleteForumDalProcess)param).ID };
        }
    }
}
