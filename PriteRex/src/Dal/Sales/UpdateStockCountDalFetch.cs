/*
 * Subtracts from a product's stock in one statement; the stockcount >= ? condition leaves the row
 * unchanged when stock is too low, so stock cannot go below zero.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 商品の在庫を減らす（在庫が足りる時だけ）
    /// </summary>
    public class UpdateStockCountDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateStockCountDalProcess p = (UpdateStockCountDalProcess)param;
            UDICommand = "update products set stockcount = stockcount - ? where id = ? and stockcount >= ?";
            // StockDecrease is passed twice, for the subtraction and for the check; stock 3 with a
            // decrease of 5 updates no row.
            Parameters = new object[] { p.StockDecrease, p.ID, p.StockDecrease };
        }
    }
}
