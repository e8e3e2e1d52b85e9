namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DeleteItemDalFetch用のプロセスパラメータ
    /// </summary>
    public class DeleteItemDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 選択肢ID
        /// </summary>
        public string ID { get; set; }
    }
}
