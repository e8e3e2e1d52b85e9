/*
 * Sends one message with a title and a body to all members through AllMemberMailBizLogic. On
 * success the user sees a confirmation and is taken to Default.aspx. On failure the text held in
 * the result's ResultData is shown instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;
using PriteRex.Pages;


namespace WebApplication.Admin.UserManager
{
    public partial class MessageToUser : SecurityPage
    {
        private const string TransitionDefinition_OperationResult = "Default.aspx";
        protected void Page_Init(object sender, EventArgs e)
        {
            //初始化界面
            this.initInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        private void initInterface()
        {
            //初始化界面
            this.LabelMessage.Text = MessageManager.GetValue("AdminD0121");
            this.LabelTitle.Text = MessageManager.GetValue("AdminD0199");
            this.LabelPageTitle.Text = MessageManager.GetValue("AdminD0174");
            this.ButtonSend.Text = MessageManager.GetValue("AdminD0173");
            // Text of the confirmation the send button asks for, since a single click reaches
            // every member.
            this.ButtonSend.ConfirmMessage = MessageManager.GetValue("AdminD0144");
        }

        protected void ButtonSend_Click(object sender, EventArgs e)
        {
            //执行发送消息.
            PriteRex.Logic.UserShoppingInfo.AllMemberMailBizProcess bizProcess = new PriteRex.Logic.UserShoppingInfo.AllMemberMailBizProcess();
            bizProcess.MailTitle = this.TextBoxTitle.Text;
            bizProcess.MailContent = this.TextBoxMessage.Text;
            PriteRex.Logic.UserShoppingInfo.AllMemberMailBizLogic logicLayer = new PriteRex.Logic.UserShoppingInfo.AllMemberMailBizLogic();
            BizResult result = logicLayer.Execute(bizProcess);
            if (result.Result == true)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
            else
            {
                // The failure path expects ResultData to hold a message, because ToString is
                // called on it directly.
                WebMessageBox.Show(result.ResultData.ToString());
            }
        }
    }
}
