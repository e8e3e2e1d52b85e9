namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DeleteItemsDalFetch用のプロセスパラメータ
    /// </summary>
    public class DeleteItemsDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }
    }
}
