namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ResponseCounterBizLogic用のプロセスパラメータ
    /// </summary>
    public class ResponseCounterBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }

        /// <summary>
        /// 選択肢ID
        /// </summary>
        public string QuestionItemID { get; set; }
    }
}
