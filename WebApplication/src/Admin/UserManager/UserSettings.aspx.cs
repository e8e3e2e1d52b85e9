/*
 * Edits the user-related settings: password expiry, the groups for new registrants and for the
 * admin page, the groups allowed on internal pages, the verification-image flag and the forbidden
 * nicknames. Page_Init loads the group list on every request and fills both dropdowns and the
 * checkbox list. Page_Load marks the stored values only on the first request. The update button
 * packs the fields into a UserSettingBizProcess and joins multi-valued fields with semicolons. On
 * success it shows a message that leads to Default.aspx.
 */
using System;
using System.Web.UI.WebControls;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Log;
using SYLAREL.Web.Controls;
using PriteRex;
using PriteRex.Logic.GroupInfo;
using PriteRex.Logic.UserInfo;


namespace WebApplication.Admin.UserManager
{
    public class UserSettings : PriteRex.Pages.SecurityPage
    {

        private const string TransitionDefinition_OperationResult = "Default.aspx";

        protected SYLAREL.Web.Controls.Label LabelPassworkExpire;
        protected SYLAREL.Web.Controls.TextBox TextBoxPasswordExpire;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator1;
        protected SYLAREL.Web.Controls.Label LabelPasswordDes;
        protected SYLAREL.Web.Controls.Label LabelNewRegist;
        protected SYLAREL.Web.Controls.DropDownList DropDownListGroupInfoNewRegist;
        protected SYLAREL.Web.Controls.Label LabelAdminPage;
        protected SYLAREL.Web.Controls.DropDownList DropDownListGroupInfoAdminPage;
        protected SYLAREL.Web.Controls.Label LabelInternal;
        protected System.Web.UI.WebControls.CheckBoxList CheckBoxListInternalUserGroup;
        protected SYLAREL.Web.Controls.Label LabelVerifyImage;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonYes;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonNo;
        protected SYLAREL.Web.Controls.Label LabelNickName;
        protected SYLAREL.Web.Controls.TextBox TextBoxNickName;
        protected SYLAREL.Web.Controls.Label LabelNickNameDes;
        protected SYLAREL.Web.Controls.Button ButtonUpdate;

        /// <summary>
        /// Page初始化
        /// </summary>
        /// <param name="sender"> 事件引发者</param>
        /// <param name="e">事件参数</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
            // The list is loaded before Page_Load, so the items already exist when InitPage
            // selects the stored values.
            ListGroupInfoBizLogic bizLogic = new ListGroupInfoBizLogic();
            ListGroupInfoBizResult bizResult = (ListGroupInfoBizResult)bizLogic.Execute(null);
            DropDownListGroupInfoAdminPage.ViewText = "未設定";
            DropDownListGroupInfoNewRegist.ViewText = "未設定";
            foreach (ListGroupInfoBizResultElement element in bizResult.DataList)
            {
                // Item values are group IDs as strings, which is why InitPage converts the stored
                // integer settings with ToString before selecting them.
                DropDownListGroupInfoAdminPage.AddItem(element.GroupName, element.GroupID.ToString());
                DropDownListGroupInfoNewRegist.AddItem(element.GroupName, element.GroupID.ToString());
            }
            CheckBoxListInternalUserGroup.DataSource = bizResult.DataList;
            CheckBoxListInternalUserGroup.DataBind();

        }

        /// <summary>
        /// Page読み込み
        /// </summary>
        /// <param name="sender"> 事件引发者</param>
        /// <param name="e">事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitPage();
            }
        }
        /// <summary>
        /// インターフェースを初期化
        /// </summary>
        private void InitInterface()
        {
            LabelPassworkExpire.Text = MessageManager.GetValue("AdminD0143");
            LabelPasswordDes.Text=MessageManager.GetValue("AdminC0009");
            LabelAdminPage.Text = MessageManager.GetValue("AdminD0176");
            LabelInternal.Text = MessageManager.GetValue("AdminD0177");
            LabelNewRegist.Text = MessageManager.GetValue("AdminD0175");
            ButtonUpdate.Text = MessageManager.GetValue("AdminD0072");
            LabelVerifyImage.Text = MessageManager.GetValue("AdminD0192");
            LabelNickName.Text = MessageManager.GetValue("AdminD0193");
            LabelNickNameDes.Text = MessageManager.GetValue("AdminC0008");
        }

        /// <summary>
        /// Pageの初期化
        /// </summary>
        private void InitPage()
        {
            TextBoxPasswordExpire.Text = CaSettings.UserPasswordExpires.ToString();
           
            DropDownListGroupInfoNewRegist.SelectedValue=CaSettings.NewRegistUserGroup.ToString();
            DropDownListGroupInfoAdminPage.SelectedValue = CaSettings.AdminPageUserGroup.ToString();
            // A group is ticked when its item value is found in the stored internal-group setting.
            foreach (ListItem item in CheckBoxListInternalUserGroup.Items)
            {
                if (CaSettings.InternalPageUserGroup.Contains(item.Value))
                {
                    item.Selected = true;
                }
            }
            if (CaSettings.IsUserUseVerifyImage)
                RadioButtonYes.Checked = true;
            else
                RadioButtonNo.Checked = true;
            // This builds "a;b;" and then drops the final semicolon. For example, ["admin","root"]
            // gives "admin;root;" and then "admin;root". An empty list leaves the text empty, so
            // the Substring is skipped.
            foreach (string s in CaSettings.ForbidsNickName)
            {
                TextBoxNickName.Text += s + ";";
            }
            if (!string.IsNullOrEmpty(TextBoxNickName.Text))
                TextBoxNickName.Text = TextBoxNickName.Text.Substring(0, TextBoxNickName.Text.Length - 1);
        }

        /// <summary>
        /// 更新ボタンを押す
        /// </summary>
        /// <param name="sender"> 事件引发者</param>
        /// <param name="e">事件参数</param>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            UserSettingBizProcess bizProcess = new UserSettingBizProcess();
            // Convert.ToInt32 throws FormatException for non-numeric or empty text.
            bizProcess.UserPasswordExpires = Convert.ToInt32(TextBoxPasswordExpire.Text);
            bizProcess.AdminPageUserGroup = Convert.ToInt32(DropDownListGroupInfoAdminPage.SelectedValue);
            bizProcess.IsUserUseVerifyImage = RadioButtonYes.Checked;
            bizProcess.ForbidsNickName = TextBoxNickName.Text;
            // Each ticked group appends "value;", so groups 1 and 3 give "1;3;". The trailing
            // semicolon is kept here, unlike the nickname text. A null starting value concatenates
            // as empty.
            foreach (ListItem item in CheckBoxListInternalUserGroup.Items)
            {
                if (item.Selected)
                {
                    bizProcess.InternalPageUserGroup = bizProcess.InternalPageUserGroup + item.Value+ ";";
                }
            }

            bizProcess.NewRegistUserGroup = Convert.ToInt32(DropDownListGroupInfoNewRegist.SelectedValue);
            UserSettingBizLogic bizLogic = new UserSettingBizLogic();
            BizResult bizResult = bizLogic.Execute(bizProcess);
            // When the result fails, nothing is shown and the page stays as posted.
            if (bizResult.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                
            }
        }
    }
}
