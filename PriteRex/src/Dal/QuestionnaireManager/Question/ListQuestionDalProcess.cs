namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListQuestionDalFetch用のプロセスパラメータ
    /// </summary>
    public class ListQuestionDalProcess : FetchProcessParam
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }
    }
}
