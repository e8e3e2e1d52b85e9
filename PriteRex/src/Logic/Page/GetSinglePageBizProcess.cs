namespace PriteRex.Logic.Page
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetSinglePageBizLogic のパラメータ
    /// </summary>
    public class GetSinglePageBizProcess : BizProcessParm
    {
        /// <summary>ページID</summary>
        public string ID { get; set; }
    }
}
