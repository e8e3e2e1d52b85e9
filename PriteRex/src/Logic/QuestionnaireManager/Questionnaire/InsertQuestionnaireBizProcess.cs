namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertQuestionnaireBizLogic用のプロセスパラメータ
    /// </summary>
    public class InsertQuestionnaireBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートのタイトル
        /// </summary>
        public string QuestionnaireTitle { get; set; }
    }
}
