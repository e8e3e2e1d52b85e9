namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 記述の回答
    /// </summary>
    public class ListResponseItemDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// 回答
        /// </summary>
        public string Content { get; set; }
    }
}
