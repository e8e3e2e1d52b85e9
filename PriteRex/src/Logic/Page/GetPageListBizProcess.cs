namespace PriteRex.Logic.Page
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetPageListBizLogic のパラメータ
    /// </summary>
    public class GetPageListBizProcess : BizProcessParm
    {
        /// <summary>カルチャー</summary>
        public string Culture { get; set; }

        /// <summary>状態（空ならすべて）</summary>
        public string Status { get; set; }
    }
}
