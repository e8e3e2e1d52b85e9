namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListQuestionBizLogic用のビジネスロジック結果
    /// </summary>
    public class ListQuestionBizResult : BizResult
    {
        /// <summary>
        /// 一覧
        /// </summary>
        public List<ListQuestionBizResultElement> DataList { get; } = new List<ListQuestionBizResultElement>();
    }
}
