/*
 * Builds a statement that deletes the message row whose id matches DeleteMessageDalProcess.ID; an
 * id with no match deletes nothing.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Message
{
    /// <summary>
    /// メッセージを削除する
    /// </summary>
    public class DeleteMessageDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from message where id = ?";
            Parameters = new object[] { ((DeleteMessageDalProcess)param).ID };
        }
    }
}
