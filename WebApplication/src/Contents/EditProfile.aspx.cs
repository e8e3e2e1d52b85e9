/*
 * Lets a logged-in member view and edit their own profile. Page_Load throws a system-error
 * SylarelException for users who are not logged in. On first load it fills the form from
 * GetUserDetailsBizLogic for the current user name. The update button copies the form back through
 * UpdateUserDetailsBizLogic inside a transaction and, on success, logs the change and redirects to
 * the result page. The login type is stored as "1", "2" or free text, matching the three radio
 * buttons.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex.Logic.UserShoppingInfo;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.Web.Controls;

namespace WebApplication.Contents
{
    public partial class EditProfile : PriteRex.Pages.NormalMemberPage
    {
        /// <summary>
        /// 操作実行後の遷移先
        /// </summary>
        private const string TransitionDefinition_OperationResult = "UserOperateResult.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();

            
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This check runs on every request, postbacks included, so it also guards the update
            // handler, which runs after Page_Load.
            if (!ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0007")) { ErrorType = ErrorType.SystemError };
            }

            // Filling only on the first load keeps the user's edits, which the update handler then
            // reads from the controls.
            if (!IsPostBack)
            {
                InitInterface();
                initPage();

            }

        }

        private void InitInterface()
        {
            

        }

        private void initPage() 
        {
            GetUserDetailsBizProcess process = new GetUserDetailsBizProcess();
            process.UserID = ClientInfoContext.Current.UserPrincipal.UserName;
            GetUserDetailsBizLogic logic = new GetUserDetailsBizLogic();
            GetUserDetailsBizResult result = (GetUserDetailsBizResult)logic.Execute(process);

            TextBoxCompany.Text = result.Company;
            TextBoxFax.Text = result.Fax;
            TextBoxHomePhone.Text = result.HomePhone;
            TextBoxJyusyo.Text = result.Address;
            TextBoxMobileEmail.Text = result.MobileMail;
            TextBoxMobilePhone.Text = result.Mobile;
            TextBoxOfficialPosition.Text = result.OfficialPosition;
            TextBoxPcEmail.Text = result.PCMail;
            TextBoxSecretAnswer.Text = result.SecretAnswer;
            TextBoxYubin.Text = result.ZipCode;
            TextBoxPcEmail.Text = result.PCMail;
            // The secret question number is matched by its string form; for example, 3 selects the
            // item whose value is "3".
            DropDownListSecretQuestion.SelectedValue = result.SecretQuestion.ToString();

            // "1" checks the first button and "2" the second. Any other value, including null or
            // empty, checks Other and puts the raw value into its text box.
            if (string.Equals(result.LoginType, "1"))
            {
                RadioButtonRegisterNameJitaku.Checked = true;
            }
            else if (string.Equals(result.LoginType, "2"))
            {
                RadioButtonRegisterNameKinnmu.Checked = true;
            }
            else
            {
                RadioButtonRegisterNameOther.Checked = true;
                TextBoxRegisterNameOther.Text = result.LoginType;
            }
        }

        protected void CustomButtonUpdate_Click(object sender, EventArgs e)
        {
            SylarelTransaction transaction = new SylarelTransaction();

            UpdateUserDetailsBizProcess process = new UpdateUserDetailsBizProcess();
            process.UserID = ClientInfoContext.Current.UserPrincipal.UserName;
            process.Address = TextBoxJyusyo.Text;
            process.CompanyName = TextBoxCompany.Text;
            process.Fax = TextBoxFax.Text;
            process.HomePhone = TextBoxHomePhone.Text;
            process.Mobile = TextBoxMobilePhone.Text;
            process.MobileMail = TextBoxMobileEmail.Text;
            process.OfficialPosition = TextBoxOfficialPosition.Text;
            process.PcMail = TextBoxPcEmail.Text;
            process.SecretAnswer = TextBoxSecretAnswer.Text;
            // Convert.ToInt32 turns the selected value back into the question number.
            process.SecretQuestion = Convert.ToInt32(DropDownListSecretQuestion.SelectedValue);
            process.ZipCode = TextBoxYubin.Text;

            // This reverses the mapping in initPage: when neither of the first two buttons is
            // checked, the Other text is stored as is, even when it is empty.
            if (RadioButtonRegisterNameJitaku.Checked)
            {
                process.LoginType = "1";
            }

            else if (RadioButtonRegisterNameKinnmu.Checked)
            {
                process.LoginType = "2";
            }

            else
            {
                process.LoginType = TextBoxRegisterNameOther.Text;
            }
            UpdateUserDetailsBizLogic logic = new UpdateUserDetailsBizLogic();

            // Joining makes the update part of the transaction that is committed on the next
            // lines.
            logic.JoinTransaction(transaction);

            BizResult result = logic.Execute(process);

            transaction.Commit();

            // On a false result there is no redirect, and the page renders again with the posted
            // values.
            if (result.Result)
            {
                // The log line records the user name of the member whose profile was changed.
                SYLAREL.Log.Logger.Info("ユーザー：" + ClientInfoContext.Current.UserPrincipal.UserName + "個人情報を編集した");
                Response.Redirect(TransitionDefinition_OperationResult + "?Result=true&MessageId=UserLoginS0044");
            }
        }

        
    }
}
