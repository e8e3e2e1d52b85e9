namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DeleteQuestionnaireDalFetch用のプロセスパラメータ
    /// </summary>
    public class DeleteQuestionnaireDalProcess : FetchProcessParam
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string ID { get; set; }
    }
}
