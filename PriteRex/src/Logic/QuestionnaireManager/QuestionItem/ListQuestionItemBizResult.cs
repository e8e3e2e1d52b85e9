namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListQuestionItemBizLogic用のビジネスロジック結果
    /// </summary>
    public class ListQuestionItemBizResult : BizResult
    {
        /// <summary>
        /// 一覧
        /// </summary>
        public List<ListQuestionItemBizResultElement> DataList { get; } = new List<ListQuestionItemBizResultElement>();
    }
}
