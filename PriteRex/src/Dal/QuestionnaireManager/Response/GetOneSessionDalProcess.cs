namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetOneSessionDalFetch用のプロセスパラメータ
    /// </summary>
    public class GetOneSessionDalProcess : FetchProcessParam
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
