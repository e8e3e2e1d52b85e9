namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DeleteQuestionDalFetch用のプロセスパラメータ
    /// </summary>
    public class DeleteQuestionDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string ID { get; set; }
    }
}
