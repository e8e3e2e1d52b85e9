/*
 * Marks one newsletter row as deleted by setting status to the name of DataStatus.Deleted, so the
 * row itself stays in the table.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    /// <summary>
    /// ニュースを削除状態にする（一覧と件数は公開状態だけを数える）
    /// </summary>
    public class DeleteNewsDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteNewsDalProcess process = (DeleteNewsDalProcess)param;
            UDICommand = "update newsletter set status = ? where id = ?";
            Parameters = new object[] { DataStatus.Deleted.ToString(), process.NewsID };
        }
    }
}
