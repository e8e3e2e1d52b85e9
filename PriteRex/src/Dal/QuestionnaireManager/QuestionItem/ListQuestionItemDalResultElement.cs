namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 選択肢
    /// </summary>
    public class ListQuestionItemDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// 選択肢ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 選択肢の内容
        /// </summary>
        public string ItemContents { get; set; }

        /// <summary>
        /// 項目順
        /// </summary>
        public string ItemOrder { get; set; }
    }
}
