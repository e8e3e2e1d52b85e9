using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// GetOneOrderDetailsBizLogic のパラメータ
    /// </summary>
    public class GetOneOrderDetailsBizProcess : BizProcessParm
    {
        /// <summary>注文番号</summary>
        public string SalesID { get; set; }
    }
}
