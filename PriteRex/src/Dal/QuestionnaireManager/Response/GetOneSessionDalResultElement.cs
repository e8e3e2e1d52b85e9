namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一回の回答の一行
    /// </summary>
    public class GetOneSessionDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }

        /// <summary>
        /// 選んだ選択肢の内容（記述は空）
        /// </summary>
        public string QuestionItemContent { get; set; }

        /// <summary>
        /// 記述の回答
        /// </summary>
        public string ResponseContent { get; set; }
    }
}
