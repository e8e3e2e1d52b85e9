namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケート
    /// </summary>
    public class ListQuestionnaireDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }
    }
}
