namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetQuestionCounterDalFetch用のプロセスパラメータ
    /// </summary>
    public class GetQuestionCounterDalProcess : FetchProcessParam
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }
    }
}
