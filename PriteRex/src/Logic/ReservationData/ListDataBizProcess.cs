/*
 * ListDataBizLogic passes both values unchanged to ListDataDalProcess, so any filtering is done by
 * ListDataDalFetch.
 */
namespace PriteRex.Logic.ReservationData
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListDataBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class ListDataBizProcess : BizProcessParm
    {
        public string ItemId { get; set; }
        /// <summary>終わっていない予約だけ</summary>
        public bool IsFromNow { get; set; }
    }
}
