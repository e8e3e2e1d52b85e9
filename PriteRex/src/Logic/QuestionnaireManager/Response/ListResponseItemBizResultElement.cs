namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListResponseItemBizLogic用のビジネスロジック結果格納値クラス
    /// </summary>
    public class ListResponseItemBizResultElement : BizResultElement
    {
        /// <summary>
        /// 記述の回答
        /// </summary>
        public string Content { get; set; }
    }
}
