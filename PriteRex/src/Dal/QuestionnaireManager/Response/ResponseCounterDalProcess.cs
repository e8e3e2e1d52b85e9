namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ResponseCounterDalFetch用のプロセスパラメータ
    /// </summary>
    public class ResponseCounterDalProcess : FetchProcessParam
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
