namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertQuestionnaireDalFetch用のプロセスパラメータ
    /// </summary>
    public class InsertQuestionnaireDalProcess : FetchProcessParam
    {
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }
    }
}
