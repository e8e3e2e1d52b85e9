namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListQuestionnaireBizLogic用のビジネスロジック結果
    /// </summary>
    public class ListQuestionnaireBizResult : BizResult
    {
        /// <summary>
        /// 一覧
        /// </summary>
        public List<ListQuestionnaireBizResultElement> DataList { get; } = new List<ListQuestionnaireBizResultElement>();
    }
}
