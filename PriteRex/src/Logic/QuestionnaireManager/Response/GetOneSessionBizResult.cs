namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetOneSessionBizLogic用のビジネスロジック結果
    /// </summary>
    public class GetOneSessionBizResult : BizResult
    {
        /// <summary>
        /// 一覧
        /// </summary>
        public List<GetOneSessionBizResultElement> DataList { get; } = new List<GetOneSessionBizResultElement>();
    }
}
