/*
 * Lets an admin change how many news items are shown per page. The text box is filled from
 * CaSettings.NewsCountInPage on the first request, and the button saves the new value through
 * NewsSettingBizLogic.
 */
using System;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using PriteRex.Logic.NewsLetter.News;
using SYLAREL;
using SYLAREL.BusinessLogic;
using PriteRex;

namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsSettings : PriteRex.Pages.SecurityPage
    {
        private const String TransitionDefinition_OperationResult = "Default.aspx";



        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filled only on the first request so a posted value is not overwritten before
            // ButtonSetting_Click reads it.
            if (!this.IsPostBack)
            {
                this.InitPage();
            }
        }

        private void InitInterface()
        {
            this.LabelNewsCountInPage.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0152");
            this.ButtonSetting.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0072");
        }
        private void InitPage()
        {
            this.TextBoxNewsCountInPage.Text = CaSettings.NewsCountInPage.ToString();
        }

        protected void ButtonSetting_Click(object sender, EventArgs e)
        {
            NewsSettingBizProcess process = new NewsSettingBizProcess();
            // Int32.Parse throws for text that is not an integer or lies outside the Int32 range.
            process.NewsCountInPage = Int32.Parse(this.TextBoxNewsCountInPage.Text);

            NewsSettingBizLogic logic = new NewsSettingBizLogic();
            BizResult result = logic.Execute(process);

            // On success a message is shown with Default.aspx as the transition target.
            if (result.Result)
            {
                WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"),
                    TransitionDefinition_OperationResult);
            }
        }
    }
}
