namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetQuestionCounterBizLogic用のプロセスパラメータ
    /// </summary>
    public class GetQuestionCounterBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }
    }
}
