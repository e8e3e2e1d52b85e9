using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// ListOrdersBizLogic のパラメータ：空でない条件だけで絞り込む
    /// </summary>
    public class ListOrdersBizProcess : BizProcessParm
    {
        /// <summary>会員ID</summary>
        public string UserID { get; set; }

        /// <summary>注文番号</summary>
        public string SalesId { get; set; }

        /// <summary>状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
