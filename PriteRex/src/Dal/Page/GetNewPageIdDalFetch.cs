/*
 * Returns the largest id in pageinfo without reading its parameter; on an empty table the SQL
 * result is NULL.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    /// <summary>
    /// 最後に追加したページのIDを取得する（パラメータなし）
    /// </summary>
    public class GetNewPageIdDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select max(id) from pageinfo";
        }
    }
}
