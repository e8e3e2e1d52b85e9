/*
 * Edits the SMTP settings used for mail and the message notification target list, and can test the
 * entered server settings by sending a message. Stored values fill the fields only on the first
 * request, so edits survive postbacks. The password field is never filled, and the test falls back
 * to the stored password when it is left blank.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebApplication.Admin.Settings
{
    public partial class EmailSetting : PriteRex.Pages.SecurityPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.InitPage();
            }
        }

        #region Method
        private void InitInterface()
        {
            this.DisplayLabelUsername.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0002");
            this.DisplayLabelPW.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0003");
            this.LabelPwDes.Text = SYLAREL.Core.MessageManager.GetValue("AdminC0013");
            this.DisplayLabelServername.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0086");
            this.DisplayLabelPort.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0087");
            this.DisplayLabelTarget.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0088");
            this.DisplayLabelTargetNotfy.Text = SYLAREL.Core.MessageManager.GetValue("AdminC0012");
            this.CustomButtonTestConntect.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0102");
            this.CustomButtonSubmit.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0103");
        }

        private void InitPage()
        {
            this.CustomTextBoxServerName.Text = PriteRex.CaSettings.MailSmtpServerName;
            // The port is stored as a number and shown as text; saving sends back the raw text of
            // the box.
            this.CustomTextBoxPort.Text = PriteRex.CaSettings.MailSmtpServerPort.ToString();
            this.CustomTextBoxUserName.Text = PriteRex.CaSettings.MailSmtpUsername;
            // The target list is read straight from the setting store by key, not through
            // CaSettings like the other fields.
            this.CustomTextBoxTarget.Text = SYLAREL.Core.SettingManager.GetSettingValue("MessageNotfytargetList");
        }
        #endregion

        /// <summary>
        /// Saves all five fields as typed, including the password box, which is sent even when
        /// blank.
        /// </summary>
        protected void CustomButton1_Click(object sender, EventArgs e)
        {
            PriteRex.Logic.Settings.EmailSettingBizProcess bizP = new PriteRex.Logic.Settings.EmailSettingBizProcess();
            bizP.MailSmtpServerName = this.CustomTextBoxServerName.Text;
            bizP.MailSmtpServerPort = this.CustomTextBoxPort.Text;
            bizP.MailSmtpUsername = this.CustomTextBoxUserName.Text;
            bizP.MailSmtpPs = this.CustomTextBoxPassword.Text;
            bizP.MessageNotfytargetList = this.CustomTextBoxTarget.Text;

            PriteRex.Logic.Settings.EmailSettingBizLogic bizL = new PriteRex.Logic.Settings.EmailSettingBizLogic();
            SYLAREL.BusinessLogic.BizResult result = bizL.Execute(bizP);
            if (result.Result)
            {
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"));
            }
        }
        protected void CustomButtonTestConntect_Click(object sender, EventArgs e)
        {
            // Every failure, from a non-numeric port in Convert.ToInt32 through connecting to
            // sending, is caught and shown as message AdminN0005.
            try
            {
                SYLAREL.Net.Mail mail = new SYLAREL.Net.Mail();
                mail.SmtpServerAddress = this.CustomTextBoxServerName.Text;
                mail.SmtpServerPort = Convert.ToInt32(this.CustomTextBoxPort.Text);
                mail.SmtpServerUserName = this.CustomTextBoxUserName.Text;
                // A blank password box means the stored password is used, in line with the form
                // never displaying it.
                if (!string.IsNullOrEmpty(this.CustomTextBoxPassword.Text))
                    mail.SmtpServerPassword = this.CustomTextBoxPassword.Text;
                else
                    mail.SmtpServerPassword = PriteRex.CaSettings.MailSmtpPs;

                mail.ConnectServer();
                // The test sends a fixed message. When SendMail returns false without throwing,
                // neither result message is shown.
                bool success = mail.SendMail("123@test.com", this.CustomTextBoxUserName.Text, "ConnectionTest", "Test Message");

                if (success)
                    SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminN0004"));
            }
            catch (Exception)
            {
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminN0005"));
            }
        }

    }
}
