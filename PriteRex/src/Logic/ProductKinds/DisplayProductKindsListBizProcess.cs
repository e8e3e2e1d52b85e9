using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    /// <summary>
    /// DisplayProductKindsListBizLogic のパラメータ
    /// </summary>
    public class DisplayProductKindsListBizProcess : BizProcessParm
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }
    }
}
