namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetOneSessionBizLogic用のビジネスロジック結果格納値クラス
    /// </summary>
    public class GetOneSessionBizResultElement : BizResultElement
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
