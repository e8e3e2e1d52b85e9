namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertQuestionItemBizLogic用のプロセスパラメータ
    /// </summary>
    public class InsertQuestionItemBizProcess : BizProcessParm
    {
        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }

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
