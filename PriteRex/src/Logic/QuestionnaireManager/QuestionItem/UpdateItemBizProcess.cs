namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// UpdateItemBizLogic用のプロセスパラメータ
    /// </summary>
    public class UpdateItemBizProcess : BizProcessParm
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
