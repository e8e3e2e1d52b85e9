using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// GetOneOrderMasterBizLogic のパラメータ
    /// </summary>
    public class GetOneOrderMasterBizProcess : BizProcessParm
    {
        /// <summary>注文番号</summary>
        public string SalesID { get; set; }
    }
}
