namespace PriteRex.Logic.QuestionnaireManager
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// FormSettingBizLogic用のプロセスパラメータ
    /// </summary>
    public class FormSettingBizProcess : BizProcessParm
    {
        /// <summary>
        /// フォームで画像認証を使うかどうか
        /// </summary>
        public bool IsFormUseVerifyImage { get; set; }
    }
}
