namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using SYLAREL.BusinessLogic;

    #region
     #endregion
    /// <summary>
    /// DeleteItemBizLogic用のプロセスパラメータ
    /// </summary>
    public class DeleteItemBizProcess : BizProcessParm
    {
        #region プロパティ

        /// <summary>
        /// IDを取得または設定する。
        /// </summary>
        public string ID { get; set; }

        #endregion
    }
}
