namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetOneSessionBizLogic用のプロセスパラメータ
    /// </summary>
    public class GetOneSessionBizProcess : BizProcessParm
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }

        /// <summary>
        /// 回答のセッション
        /// </summary>
        public string ResponseSession { get; set; }
    }
}
