namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListQuestionBizLogic用のビジネスロジック結果格納値クラス
    /// </summary>
    public class ListQuestionBizResultElement : BizResultElement
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 質問の内容
        /// </summary>
        public string Contents { get; set; }

        /// <summary>
        /// 質問タイプ
        /// </summary>
        public string QuestionType { get; set; }

        /// <summary>
        /// 質問順
        /// </summary>
        public string QuestionOrder { get; set; }

        /// <summary>
        /// 記述の入力行数
        /// </summary>
        public string TextInputRows { get; set; }
    }
}
