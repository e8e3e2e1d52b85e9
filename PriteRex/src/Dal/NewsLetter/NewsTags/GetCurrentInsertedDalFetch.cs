/*
 * Returns the largest id in newstags without reading its parameter; on an empty table the SQL
 * result is NULL.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.NewsTags
{
    /// <summary>
    /// 最後に追加されたタグのID（追加と同じトランザクションで呼ぶ）
    /// </summary>
    public class GetCurrentInsertedDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select max(id) from newstags";
        }
    }
}
