namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// SingleForunInfoBizLogic の結果
    /// </summary>
    public class SingleForunInfoBizResult : BizResult
    {
        /// <summary>フォーラム名</summary>
        public string ForumName { get; set; }
    }
}
