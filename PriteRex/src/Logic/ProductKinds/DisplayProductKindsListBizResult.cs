using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    /// <summary>
    /// DisplayProductKindsListBizLogic の結果
    /// </summary>
    public class DisplayProductKindsListBizResult : BizResult
    {
        /// <summary>商品種別（表示順）</summary>
        public List<DisplayProductKindsListBizResultElement> DataList { get; set; } = new List<DisplayProductKindsListBizResultElement>();
    }
}
