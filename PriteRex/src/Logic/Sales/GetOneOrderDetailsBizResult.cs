using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// GetOneOrderDetailsBizLogic の結果（注文の行）
    /// </summary>
    public class GetOneOrderDetailsBizResult : BizResult
    {
        /// <summary>注文の行</summary>
        public List<GetOneOrderDetailsBizResultElement> DataList { get; set; } = new List<GetOneOrderDetailsBizResultElement>();
    }
}
