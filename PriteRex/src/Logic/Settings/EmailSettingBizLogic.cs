/*
 * Copies the mail settings from EmailSettingBizProcess into SettingManager and saves them in one
 * Save call. The SMTP password goes through SetCryptoSettingValue, while the other values,
 * including the port string, are stored as given. Result is always true once Save returns.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.Settings
{
    /// <summary>
    /// メールの設定を appSettings に保存する
    /// </summary>
    public class EmailSettingBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            EmailSettingBizProcess p = (EmailSettingBizProcess)param;
            SettingManager manager = new SettingManager();
            manager.SetSettingValue("MailSmtpServerName", p.MailSmtpServerName);
            manager.SetSettingValue("MailSmtpServerPort", p.MailSmtpServerPort);
            manager.SetSettingValue("MailSmtpUsername", p.MailSmtpUsername);
            manager.SetCryptoSettingValue("MailSmtpPs", p.MailSmtpPs);
            manager.SetSettingValue("MessageNotfytargetList", p.MessageNotfytargetList);
            manager.Save();
            return new BizResult() { Result = true };
        }

        #endregion
    }
}
