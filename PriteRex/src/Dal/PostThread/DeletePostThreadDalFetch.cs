/*
 * The same ID fills both placeholders, so the statement removes the post itself and any row whose
 * parentthreadid equals that ID.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// 投稿を削除する（スレッドの最初の投稿なら返信も）
    /// </summary>
    public class DeletePostThreadDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from postthread where id = ? or parentthreadid = ?";
            Parameters = new object[] { ((DeletePostThreadDalProcess)param).ID, ((DeletePostThreadDalProcess)param).ID };
        }
    }
}
