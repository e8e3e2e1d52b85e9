namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UpdateItemDalFetch用のプロセスパラメータ
    /// </summary>
    public class UpdateItemDalProcess : FetchProcessParam
    {
        /// <summary>
        /// 選択肢ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 項目順
        /// </summary>
        public string ItemOrder { get; set; }
    }
}
