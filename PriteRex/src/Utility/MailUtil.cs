/*
 * Sends site mail from CaSettings.AdminEmail through the configured SMTP server. The three public
 * methods differ only in the recipient, and each goes through send.
 */
using SYLAREL.Core;
using SYLAREL.Net;

namespace PriteRex.Utility
{
    /// <summary>
    /// サイトのメール送信（送信者は管理者のアドレス）
    /// </summary>
    public class MailUtil
    {
        /// <summary>
        /// 通知先（appSettings の MessageNotfytargetList）にメールを送る
        /// </summary>
        public void SendMail(string title, string content)
        {
            // Sends one separate message per configured target; an exception from one send ends
            // the loop, so later targets get nothing.
            foreach (string target in SettingManager.GetListValue("MessageNotfytargetList"))
            {
                send(target, title, content);
            }
        }

        /// <summary>
        /// 管理者にエラーのメールを送る
        /// </summary>
        public void SendErrorMail(string title, string content)
        {
            send(CaSettings.AdminEmail, title, content);
        }

        /// <summary>
        /// 会員にメールを送る
        /// </summary>
        public void SendMailToMember(string mailAddress, string title, string content)
        {
            send(mailAddress, title, content);
        }

        /// <summary>
        /// 設定のSMTPサーバーで送信する
        /// </summary>
        private void send(string to, string title, string content)
        {
            // A new Mail object and connection are used for every recipient, so SendMail to three
            // targets connects three times.
            Mail mail = new Mail();
            mail.SmtpServerAddress = CaSettings.MailSmtpServerName;
            mail.SmtpServerPort = CaSettings.MailSmtpServerPort;
            mail.SmtpServerUserName = CaSettings.MailSmtpUsername;
            mail.SmtpServerPassword = CaSettings.MailSmtpPs;
            mail.ConnectServer();
            mail.SendMail(CaSettings.AdminEmail, to, title, content);
        }
    }
}
