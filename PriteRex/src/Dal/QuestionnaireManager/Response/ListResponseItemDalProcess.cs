namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListResponseItemDalFetch用のプロセスパラメータ
    /// </summary>
    public class ListResponseItemDalProcess : FetchProcessParam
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
