/*
 * Lets an admin create a user. Page_Init labels the form and fills the group drop-down,
 * preselecting the default group for new registrations. The register handler checks the password
 * confirmation, rejects an existing user name, then inserts the user with a hashed password and
 * the chosen group ID. Each failed check shows a message and stops before the insert.
 */
using System;
using PriteRex.Logic.NewsLetter.News;
using SYLAREL.Web.Controls;
using SYLAREL.Security;
using PriteRex;
using PriteRex.Logic.UserInfo;
using SYLAREL;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.GroupInfo;

namespace WebApplication.Admin.UserManager
{
    public partial class UserAppend : PriteRex.Pages.SecurityPage
    {
        private const String TransitionDefinition_OperationResult = "../Settings/UserManagement.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();


            // Groups are loaded in Page_Init on every request, so the list exists before posted
            // values are restored and the chosen group is kept on postback.
            ListGroupInfoBizLogic groupInfoBizLogic = new ListGroupInfoBizLogic();
            ListGroupInfoBizResult groupInfoBizResult =
                (ListGroupInfoBizResult)groupInfoBizLogic.Execute(null);

            foreach (ListGroupInfoBizResultElement groupInfo in groupInfoBizResult.DataList)
            {
                this.DropDownListUserGroup.AddItem(groupInfo.GroupName, groupInfo.GroupID.ToString());
            }

            // Preselects the group whose ID equals CaSettings.NewRegistUserGroup.
            this.DropDownListUserGroup.SelectedValue = CaSettings.NewRegistUserGroup.ToString();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
        }



        private void InitInterface()
        {
            this.DisplayLabelUserNameTitle.Text = SYLAREL.Core.MessageManager.GetValue("UserLoginS0001");
            this.DisplayLabelPassword.Text = SYLAREL.Core.MessageManager.GetValue("UserLoginS0002");
            this.CustomButtonRegist.Text = SYLAREL.Core.MessageManager.GetValue("UserLoginS0004");
            this.LabelFriendlyName.Text = SYLAREL.Core.MessageManager.GetValue("UserLoginS0041");
            this.LabelUserGroup.Text = SYLAREL.Core.MessageManager.GetValue("UserLoginS0007");
        }
        protected void CustomButtonUpdate_Click(object sender, EventArgs e)
        {
            // ¼ì²éÁ½´ÎÃÜÂëÐÅÏ¢
            if (!String.Equals(this.CustomTextBoxPassword.Text, this.CustomTextBoxPasswordConfirm.Text))
            {
                // Shown when the two password entries differ under an exact, case-sensitive
                // comparison; registration stops here.
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminE0011"));
                return;
            }

            //¼ì²éÓû§Ãû
            UserExistCheckBizProcess existCheck = new UserExistCheckBizProcess();
            existCheck.UserID = this.CustomTextBoxUsername.Text;
            UserExistCheckBizLogic existCheckLogic = new UserExistCheckBizLogic();
            BizResult existCheckResult = existCheckLogic.Execute(existCheck);

            // A true result means the user name is already taken.
            if(existCheckResult.Result)
            {
                WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("UserLoginS0015"));
                return;
            }


            // ×¢²áÓÃ»§ÐÅÏ¢
            InsertUserBizProcess insertUser = new InsertUserBizProcess();
            // Only the MD5 hash of the password is passed on, never the typed text.
            insertUser.Password = Md5Cryptogram.Md5Hash(this.CustomTextBoxPassword.Text);
            insertUser.UserName = this.CustomTextBoxUsername.Text;
            insertUser.FriendlyName = this.TextBoxFriendlyName.Text;
            insertUser.UserGroup = Convert.ToInt32(DropDownListUserGroup.SelectedValue);
        
            InsertUserBizLogic insertUserLogic = new InsertUserBizLogic();
            // When the insert reports failure, the handler returns without any message.
            if (!insertUserLogic.Execute(insertUser).Result)
                return;


            // ÌáÊ¾ÒÑ×¢²á
            WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"),
                TransitionDefinition_OperationResult);
        }
    }
}
