namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一回の回答
    /// </summary>
    public class ListSessionDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// 回答のセッション
        /// </summary>
        public string ResponseSession { get; set; }

        /// <summary>
        /// 回答日時
        /// </summary>
        public string ResponseDatatime { get; set; }
    }
}
