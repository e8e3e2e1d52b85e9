/*
 * Sets the status of one sales row by id; an id with no row changes nothing.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 注文の状態を変える
    /// </summary>
    public class ProcessOrderDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            ProcessOrderDalProcess p = (ProcessOrderDalProcess)param;
            UDICommand = "update sales set status = ? where id = ?";
            Parameters = new object[] { p.Status, p.SalesID };
        }
    }
}
