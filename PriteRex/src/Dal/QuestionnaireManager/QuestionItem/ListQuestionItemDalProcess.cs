namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListQuestionItemDalFetch用のプロセスパラメータ
    /// </summary>
    public class ListQuestionItemDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }
    }
}
