namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetQuestionnaireNameDalFetch用のプロセスパラメータ
    /// </summary>
    public class GetQuestionnaireNameDalProcess : FetchProcessParam
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string ID { get; set; }
    }
}
