/*
 * Lets a signed-in member change their password. The click handler first checks the old password
 * against the current user's name, then writes the new one. It then redirects to
 * UserOperateResult.aspx with a Result flag and a MessageId naming the outcome. Both passwords are
 * sent as MD5 hashes, so the check and the stored value work on hashes, not plain text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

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


namespace WebApplication.Contents
{
    public partial class ChangePassword : NormalMemberPage
    {
        private const string TransitionDefinition_OperationResult = "UserOperateResult.aspx";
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
            this.LabelConfirmPassword.Text = MessageManager.GetValue("UserLoginS0030");
            this.LabelNewPassword.Text = MessageManager.GetValue("UserLoginS0025");
            this.LabelOldPassword.Text = MessageManager.GetValue("UserLoginS0024");
            this.LabelPasswordExp.Text = MessageManager.GetValue("UserLoginS0012");
            this.LabelTitle.Text = MessageManager.GetValue("UserLoginS0023");
            this.ButtonChangePassword.Text = MessageManager.GetValue("UserLoginS0023");
        }
        protected void ButtonChangePassword_Click(object sender, EventArgs e)
        {
            PriteRex.Logic.UserInfo.ValidationUserBizProcess verifyUserExis = new PriteRex.Logic.UserInfo.ValidationUserBizProcess();
            // The user name comes from the signed-in principal, not from the form, so only the
            // current member's password is checked and changed.
            verifyUserExis.UserName = ClientInfoContext.Current.UserPrincipal.UserName;
            // The old password is hashed the same way as the new one below; hashing them
            // differently would make the check fail even for a correct password.
            verifyUserExis.Password = Md5Cryptogram.Md5Hash(this.TextBoxOldPassword.Text);
            PriteRex.Logic.UserInfo.ValidationUserBizLogic logicLayer = new PriteRex.Logic.UserInfo.ValidationUserBizLogic();
            PriteRex.Logic.UserInfo.ValidationUserBizResult result = logicLayer.Execute(verifyUserExis) as PriteRex.Logic.UserInfo.ValidationUserBizResult;
            if (result.Result == true)
            {
                PriteRex.Logic.UserInfo.RechangePasswordBizProcess bizProcess = new PriteRex.Logic.UserInfo.RechangePasswordBizProcess();
                bizProcess.Password = Md5Cryptogram.Md5Hash(this.TextBoxNewPassword.Text);
                bizProcess.UserName = ClientInfoContext.Current.UserPrincipal.UserName;
                PriteRex.Logic.UserInfo.RechangePasswordBizLogic passLogic = new PriteRex.Logic.UserInfo.RechangePasswordBizLogic();
                BizResult passResult = passLogic.Execute(bizProcess);
                // Each outcome has its own message id: UserLoginS0043 for success, UserLoginS0056
                // when the update fails, and UserLoginS0057 when the old password does not match.
                if (passResult.Result == true)
                {
                    Response.Redirect("UserOperateResult.aspx?Result=true&MessageId=UserLoginS0043");
                }
                else
                {
                    Response.Redirect("UserOperateResult.aspx?Result=false&MessageId=UserLoginS0056");
                }
            }
            else
            {
                Response.Redirect("UserOperateResult.aspx?Result=false&MessageId=UserLoginS0057");
            }
        }
    }
}
