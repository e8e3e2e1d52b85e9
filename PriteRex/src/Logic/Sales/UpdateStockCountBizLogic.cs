/*
 * Lowers one product's stock. The text product ID is converted with Convert.ToInt32, and the
 * decrease is passed as given to a single update, which joins the caller's transaction when one is
 * set. Result is true only when at least one row changes, and zero changed rows, for whatever
 * reason, gives false.
 */
namespace PriteRex.Logic.Sales
{
    using System;
    using PriteRex.Dal.Sales;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 注文の数だけ商品の在庫を減らす（在庫が足りなければ何もせず Result が false）
    /// </summary>
    public class UpdateStockCountBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateStockCountBizProcess bp = (UpdateStockCountBizProcess)param;
            UpdateStockCountDalProcess dp = new UpdateStockCountDalProcess();
            dp.ID = Convert.ToInt32(bp.ID);
            dp.StockDecrease = bp.StockDecrease;

            DalUdiFetch fetch = new UpdateStockCountDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            return new BizResult() { Result = fetch.UDIExecuteLogic(dp) > 0 };
        }
    }
}
