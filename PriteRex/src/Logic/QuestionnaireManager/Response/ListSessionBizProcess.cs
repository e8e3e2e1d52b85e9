namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using SYLAREL.BusinessLogic;

    #region

    /// <summary>
    /// ListSessionBizLogic用のプロセスパラメータ
    /// </summary>
    public class ListSessionBizProcess : BizProcessParm
    {
        #region プロパティ

        /// <summary>
        /// アンケートIDを取得または設定する。
        /// </summary>
        public string QuestionnaireID { get; set; }

        #endregion
    }

    #endregion
}
