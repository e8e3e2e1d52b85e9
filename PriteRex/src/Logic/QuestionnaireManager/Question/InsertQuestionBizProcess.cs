namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertQuestionBizLogic用のプロセスパラメータ
    /// </summary>
    public class InsertQuestionBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }

        /// <summary>
        /// 質問の内容
        /// </summary>
        public string Contents { get; set; }

        /// <summary>
        /// 質問タイプ（0 単一選択、1 複数選択、2 記述）
        /// </summary>
        public string QuestionType { get; set; }

        /// <summary>
        /// 質問順
        /// </summary>
        public string QuestionOrder { get; set; }

        /// <summary>
        /// 記述の入力行数（空なら1）
        /// </summary>
        public string TextInputRows { get; set; }
    }
}
