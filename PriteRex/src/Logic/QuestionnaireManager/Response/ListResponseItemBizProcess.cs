namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListResponseItemBizLogic用のプロセスパラメータ
    /// </summary>
    public class ListResponseItemBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }

        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }
    }
}
