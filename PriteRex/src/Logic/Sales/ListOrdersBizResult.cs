using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Sales
{
    /// <summary>
    /// ListOrdersBizLogic の結果（ListOrdersBizResultElement の一覧）
    /// </summary>
    public class ListOrdersBizResult : BizResult
    {
        /// <summary>注文の一覧</summary>
        public List<BizResultElement> DataList { get; set; } = new List<BizResultElement>();
    }
}
