namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using SYLAREL.BusinessLogic;

    #region

    /// <summary>
    /// ChangeStatusBizLogic用のプロセスパラメータ
    /// </summary>
    public class ChangeStatusBizProcess : BizProcessParm
    {
        #region プロパティ

        /// <summary>
        /// IDを取得または設定する。
        /// </summary>
        public string ID { get; set; }

        #endregion
    }

    #endregion
}
