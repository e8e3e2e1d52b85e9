namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetQuestionnaireNameBizLogic用のプロセスパラメータ
    /// </summary>
    public class GetQuestionnaireNameBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string ID { get; set; }
    }
}
