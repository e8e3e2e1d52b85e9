/*
 * Stores the verify-image flag as the string "True" or "False" and then saves the settings.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.QuestionnaireManager
{
    /// <summary>
    /// フォームの設定（画像認証を使うかどうか）を保存する
    /// </summary>
    public class FormSettingBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SettingManager sm = new SettingManager();
            sm.SetSettingValue("IsFormUseVerifyImage", ((FormSettingBizProcess)param).IsFormUseVerifyImage.ToString());
            // Save runs after the value is set, which persists the change.
            sm.Save();

            return new BizResult { Result = true };
        }
    }
}
