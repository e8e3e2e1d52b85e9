/*
 * Lets an administrator view and change two forum settings: the page size and whether the BBS uses
 * a verification image. Page_Init sets the captions from the message table on every request. The
 * first load copies the current values from CaSettings into the form. The setup button sends the
 * form values through BbsConfigBizLogic and, on success, shows a message that returns to this
 * page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex;
using PriteRex.Logic.BBS;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.BBS
{
    /// <summary>
    /// BbsSettings の概略の説明です
    /// </summary>
    public partial class BbsSettings : SecurityPage
    {
        /// <summary>
        /// 操作実行後の遷移先
        /// </summary>
        private const string TransitionDefinition_OperationResult = "BbsSettings.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            initInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first load keeps posted values from being overwritten before
            // ButtonSetup_Click reads them, because Page_Load runs before click events.
            if (!IsPostBack)
            {
                TextBoxPageSize.Text = CaSettings.ForumPageSize.ToString();

                if (CaSettings.IsBBsUseVerifyImage)
                    RadioButtonYes.Checked = true;
                else
                    RadioButtonNo.Checked = true;
            }
        }

        //インターフェースの初期化
        private void initInterface()
        {
            LabelPageSize.Text = MessageManager.GetValue("AdminD0172");
            ButtonSetup.Text = MessageManager.GetValue("AdminD0072");
            LabelVerifyImage.Text = MessageManager.GetValue("AdminD0191");
        }


        protected void ButtonSetup_Click(object sender, EventArgs e)
        {
            BbsConfigBizProcess process = new BbsConfigBizProcess();

            // Convert.ToInt32 throws FormatException on text such as "12a" and OverflowException
            // past the int range.
            process.OnePageMaxItemsCount = Convert.ToInt32(TextBoxPageSize.Text);
            // Only RadioButtonYes is read; the setting is false whenever it is unchecked.
            process.IsBBsUseVerifyImage = RadioButtonYes.Checked;

            BbsConfigBizLogic logic = new BbsConfigBizLogic();

            BizResult result = logic.Execute(process);

            // When the result is false, nothing is shown and the form stays as posted.
            if (result.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }

        }
    }
}
