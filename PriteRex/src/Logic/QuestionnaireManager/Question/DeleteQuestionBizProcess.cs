namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DeleteQuestionBizLogic用のプロセスパラメータ
    /// </summary>
    public class DeleteQuestionBizProcess : BizProcessParm
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string ID { get; set; }
    }
}
