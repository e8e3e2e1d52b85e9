namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListSessionBizLogic用のビジネスロジック結果
    /// </summary>
    public class ListSessionBizResult : BizResult
    {
        /// <summary>
        /// 一覧
        /// </summary>
        public List<ListSessionBizResultElement> DataList { get; } = new List<ListSessionBizResultElement>();
    }
}
