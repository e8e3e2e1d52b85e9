namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DeleteItemsBizLogic用のプロセスパラメータ
    /// </summary>
    public class DeleteItemsBizProcess : BizProcessParm
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }
    }
}
