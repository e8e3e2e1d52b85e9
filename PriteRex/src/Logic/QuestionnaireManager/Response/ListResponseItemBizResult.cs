namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListResponseItemBizLogic用のビジネスロジック結果
    /// </summary>
    public class ListResponseItemBizResult : BizResult
    {
        /// <summary>
        /// 一覧
        /// </summary>
        public List<ListResponseItemBizResultElement> DataList { get; } = new List<ListResponseItemBizResultElement>();
    }
}
