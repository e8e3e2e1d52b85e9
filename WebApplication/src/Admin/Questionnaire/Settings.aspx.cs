/*
 * Edits whether forms use a verification image. The first request checks the Yes or No radio
 * button from CaSettings.IsFormUseVerifyImage. The update button saves the choice through
 * FormSettingBizLogic and, on success, shows a message with this page as the transition target.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex.Logic.QuestionnaireManager;
using SYLAREL.Web.Controls;
using PriteRex;
using SYLAREL;
using SYLAREL.BusinessLogic;

namespace WebApplication.Admin.Questionnaire
{
    public partial class Settings : PriteRex.Pages.SecurityPage
    {
        private const String TransitionDefinition_OperationResult = "Settings.aspx";


        protected void Page_Init(object sender, EventArgs e)
        {
            this.initInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first request, so the admin's posted choice survives until
            // ButtonUpdate_Click reads it.
            if (!IsPostBack)
            {
                if (CaSettings.IsFormUseVerifyImage)
                    this.RadioButtonYes.Checked = true;
                else
                    this.RadioButtonNo.Checked = true;
            }
        }



        private void initInterface()
        {
            this.LabelVerifyImage.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0191");
            this.ButtonUpdate.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0072");
        }
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {

            FormSettingBizProcess process = new FormSettingBizProcess();
            // The setting is true only when Yes is checked; any other state saves false.
            process.IsFormUseVerifyImage = this.RadioButtonYes.Checked;

            FormSettingBizLogic logic = new FormSettingBizLogic();
            BizResult result = logic.Execute(process);

            if (result.Result)
            {
                WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"),
                    TransitionDefinition_OperationResult);
            }
        }
    }
}
