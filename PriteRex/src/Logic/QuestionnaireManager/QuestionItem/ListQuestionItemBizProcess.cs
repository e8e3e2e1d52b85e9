namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListQuestionItemBizLogic用のプロセスパラメータ
    /// </summary>
    public class ListQuestionItemBizProcess : BizProcessParm
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }
    }
}
