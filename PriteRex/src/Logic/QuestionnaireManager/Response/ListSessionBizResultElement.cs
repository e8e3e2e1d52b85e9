namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListSessionBizLogic用のビジネスロジック結果格納値クラス（一回の回答）
    /// </summary>
    public class ListSessionBizResultElement : BizResultElement
    {
        /// <summary>
        /// 回答のセッション
        /// </summary>
        public string ResponseSession { get; set; }

        /// <summary>
        /// 回答日時
        /// </summary>
        public string ResponseDatatime { get; set; }
    }
}
