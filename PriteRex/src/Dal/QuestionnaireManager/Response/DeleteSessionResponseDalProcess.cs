namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DeleteSessionResponseDalFetch用のプロセスパラメータ
    /// </summary>
    public class DeleteSessionResponseDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 回答のセッション
        /// </summary>
        public string SessionID { get; set; }
    }
}
