using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// ProcessOrderBizLogic のパラメータ
    /// </summary>
    public class ProcessOrderBizProcess : BizProcessParm
    {
        /// <summary>注文番号</summary>
        public string SalesID { get; set; }

        /// <summary>新しい状態（DataStatus の名前）</summary>
        public string Status { get; set; }
    }
}
