/*
 * Takes the highest sales id of the user in an InsertOrdersSalesDalProcess, the same parameter
 * type the order insert uses.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 会員が今登録した注文の番号を取得する（同じトランザクションで）
    /// </summary>
    public class GetNewSalesIDDalFetch : DalScalarFetch
    {
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select max(id) from sales where userid = ?";
            Parameters = new object[] { ((InsertOrdersSalesDalProcess)param).UserID };
        }
    }
}
