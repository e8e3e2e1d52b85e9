/*
 * Admin page for changing one user's password, group and friendly name, with the user named by the
 * uid query value. Page_Init fills the labels and the group drop-down on every request. Page_Load
 * loads the user's current group and friendly name on the first request. The update button sends
 * the edited values to UpdateUserInfoBizLogic and then returns to UserManagement.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.UserInfo;
using PriteRex.Logic.GroupInfo;

namespace WebApplication.Admin.Settings
{
    /// <summary>
    /// ユーザー情報の編集画面です
    /// </summary>
    public class UserUpdate : SecurityPage
    {
        #region 表示定義
        protected SYLAREL.Web.Controls.Label DisplayLabelUserNameTitle;
        protected SYLAREL.Web.Controls.Label DisplayLabelUsername;
        protected SYLAREL.Web.Controls.Label DisplayLabelPassword;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxPasswordChange;
        protected SYLAREL.Web.Validator.ComplexStringValidator ComplexStringValidator1;
        protected SYLAREL.Web.Controls.Label DisplayLabelPasswordConfirm;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxPasswordConfirm;
        protected SYLAREL.Web.Validator.CompareStringValidator CompareStringValidator1;
        protected SYLAREL.Web.Controls.Label DisplayLabelLevelTitle;
        protected SYLAREL.Web.Controls.DropDownList DropDownListGroupInfo;
        protected SYLAREL.Web.Controls.Label LabelFriendlyName;
        protected SYLAREL.Web.Controls.TextBox TextBoxFriendlyName;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected ValidatorButton CustomButtonUpdate;
        #endregion

        #region 画面遷移定義
        private const string TransitionDefinition_OperationResult = "UserManagement.aspx";
        #endregion

        #region 画面表示ロジック
        /// <summary>
        /// Group items are added on every request, postbacks included, so the list already holds
        /// them when the posted selection is applied and when the click handler reads
        /// SelectedValue.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //Interfaceの初期化
            InitInterface();
            //初期化 
            var bl = new ListGroupInfoBizLogic();
            var br = (ListGroupInfoBizResult)bl.Execute(null);
            DropDownListGroupInfo.ViewText = "未設定";
            foreach (ListGroupInfoBizResultElement bre in br.DataList)
            {
                // Each entry shows the group name and carries the numeric GroupID as text, which
                // the update handler converts back with Convert.ToInt32.
                DropDownListGroupInfo.AddItem(bre.GroupName, bre.GroupID.ToString());
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["uid"]))
            {
                // Data is loaded only on the first request, so a postback keeps the group and
                // friendly name the user changed; the password boxes are never filled from stored
                // data.
                if (!IsPostBack)
                {
                    var bp = new SingleUserInfoBizProcess();
                    bp.UserName = Request.QueryString["uid"];
                    var bl = new SingleUserInfoBizLogic();
                    //指定したユーザー情報
                    var br = (SingleUserInfoBizResult)bl.Execute(bp);
                    //FriendlyNameも設定
                    if (br.Result)
                    {
                        // Selecting by value works only when br.UserGroup matches one of the
                        // GroupID values added in Page_Init.
                        DropDownListGroupInfo.SelectedValue = br.UserGroup.ToString();
                        TextBoxFriendlyName.Text = br.FriendlyName;
                    }
                }
            }
            else
            {
                // Reached when the uid query value is empty.
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            }
        }
        /// <summary>
        /// 画面のインターフェースデータを初期化します。
        /// </summary>
        private void InitInterface()
        {
            DisplayLabelUsername.Text = Request.QueryString["uid"].ToString();
            DisplayLabelPassword.Text = MessageManager.GetValue("AdminD0003");
            DisplayLabelUserNameTitle.Text = MessageManager.GetValue("AdminD0002");
            DisplayLabelLevelTitle.Text = MessageManager.GetValue("UserLoginS0007");
            LabelFriendlyName.Text = MessageManager.GetValue("UserLoginS0041");
            CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0008");
        }
        #endregion
        /// <summary>
        /// ユーザー情報を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CustomButtonUpdate_Click(object sender, EventArgs e)
        {
            //パスワードチェック
            if (string.Equals(CustomTextBoxPasswordChange.Text, CustomTextBoxPasswordConfirm.Text))
            {

                var bp = new UpdateUserInfoBizProcess();
                bp.UserName = Request.QueryString["uid"];
                // If both password boxes are left empty, they pass the equality check but
                // bp.Password stays unset, so only the group and friendly name are sent.
                if (!string.IsNullOrEmpty(CustomTextBoxPasswordChange.Text))
                {
                    //注：PASSWORD HASH格納へ変更
                    bp.Password = Md5Cryptogram.Md5Hash(CustomTextBoxPasswordChange.Text);
                }

                bp.UserGroup = Convert.ToInt32(DropDownListGroupInfo.SelectedValue);
                //FriendlyNameも設定
                bp.FriendlyName = TextBoxFriendlyName.Text;
                var bl = new UpdateUserInfoBizLogic();
                var br = bl.Execute(bp);
                if (br.Result)
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                }
            }
            else
            {
                // Mismatched entries show an error message and send nothing to the update logic.
                WebMessageBox.Show(MessageManager.GetValue("AdminE0011"));
            }
        }
    }
}
