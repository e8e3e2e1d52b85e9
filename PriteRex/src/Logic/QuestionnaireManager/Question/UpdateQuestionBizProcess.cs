namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// UpdateQuestionBizLogic用のプロセスパラメータ
    /// </summary>
    public class UpdateQuestionBizProcess : BizProcessParm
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
        /// 記述の入力行数（空なら1）
        /// </summary>
        public string TextInputRows { get; set; }
    }
}
