namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UpdateQuestionDalFetch用のプロセスパラメータ
    /// </summary>
    public class UpdateQuestionDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 質問順
        /// </summary>
        public string Order { get; set; }

        /// <summary>
        /// 質問タイプ
        /// </summary>
        public string QuestionType { get; set; }

        /// <summary>
        /// 記述の入力行数
        /// </summary>
        public string TextInputRows { get; set; }
    }
}
