using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Settings
{
    public class EmailSettingBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// SMTPサーバー名
        /// </summary>
        public string MailSmtpServerName { get; set; }

        /// <summary>
        /// SMTPサーバーのポート
        /// </summary>
        public string MailSmtpServerPort { get; set; }

        /// <summary>
        /// SMTPサーバーのユーザー名
        /// </summary>
        public string MailSmtpUsername { get; set; }

        /// <summary>
        /// SMTPサーバーのパスワード（暗号化して保存）
        /// </summary>
        public string MailSmtpPs { get; set; }

        /// <summary>
        /// 通知を受け取るアドレス（; 区切り）
        /// </summary>
        public string MessageNotfytargetList { get; set; }

        #endregion
    }
}
