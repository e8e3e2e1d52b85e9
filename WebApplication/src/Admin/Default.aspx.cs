/*
 * Serves the admin login form. Page_Init sets the message culture from the URL, falling back to
 * the configured default, and then fills the button and label texts in that culture. Page_Load
 * sends a user already in the admin group straight to AdminPage.aspx. ButtonLogin_Click checks
 * that LoginValidator allows an attempt, then checks the hashed password through the business
 * logic. On success it stores the name and token in the UserInfo cookie and in the current
 * principal, which is what later lets Page_Load redirect the user.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYLAREL.Web;
using PriteRex.Logic.UserInfo;
using SYLAREL.Core;
using SYLAREL.BusinessLogic;
using SYLAREL.Web.Controls;
using SYLAREL.Security;
using System.Globalization;
using SYLAREL.Log;
using SYLAREL.Web.Validator;
namespace WebApplication.Admin
{
    public partial class Default : PriteRex.Pages.NormalPage
    {

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A principal whose group matches the configured admin group has logged in already, so
            // the form is skipped on every request, postbacks included.
            if (ClientInfoContext.Current.UserPrincipal.UserGroup == PriteRex.CaSettings.AdminPageUserGroup)
            {
                Response.Redirect(TransitionDefinition_Postback);
            }
        }

        #region InitInterface

        private void InitInterface()
        {
            // An empty or missing culture in the URL falls back to the configured page default.
            string culture = PriteRex.SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(culture)) culture = PriteRex.CaSettings.PageDefaultCulture;

            // This must run before the GetValue calls below, because they read their texts in this
            // culture.
            MessageManager.CultureTarget = new System.Globalization.CultureInfo(culture);

            ButtonLogin.Text = MessageManager.GetValue("UserLoginS0003");

            LabelUserName.Text = MessageManager.GetValue("UserLoginS0001");

            LabelPassword.Text = MessageManager.GetValue("UserLoginS0002");
            
            
        }
        #endregion

        #region 变量
        private const string TransitionDefinition_Postback = "AdminPage.aspx";

        private const string UserInfoCookieName = "UserInfo";
        #endregion

        #region ButtonLogin_Click
        protected void ButtonLogin_Click(object sender, EventArgs e)
        {
            LoginValidator loginValidator = new LoginValidator();
            // When LoginValidator refuses the attempt, nothing is checked against stored users and
            // only the UserLoginS0032 message is shown.
            if (loginValidator.CanLogin)
            {
                ValidationUserBizProcess bizPro = new ValidationUserBizProcess();
                bizPro.UserName = TextBoxUsername.Text;
                // Only the Md5Hash of the entered text reaches the validation logic, so stored
                // passwords must be in the same hashed form.
                bizPro.Password = Md5Cryptogram.Md5Hash(TextBoxPassword.Text);

                ValidationUserBizLogic bizLogic = new ValidationUserBizLogic();
                ValidationUserBizResult bizResult = (ValidationUserBizResult)bizLogic.Execute(bizPro);
                if (bizResult.Result)
                {
                    
                    loginValidator.LoginSuccess();
                    // The name and token written to the UserInfo cookie are the same values given
                    // to the principal below.
                    CookieManager manager = new CookieManager(UserInfoCookieName);
                    manager.SetValue("UserName", TextBoxUsername.Text);
                    manager.SetValue("UserToken", bizResult.UserToken);
                    ClientInfoContext.Current.UserPrincipal.IsLogined = true;
                    ClientInfoContext.Current.UserPrincipal.UserGroup = bizResult.UserGroup;
                    ClientInfoContext.Current.UserPrincipal.UserToken = bizResult.UserToken;
                    ClientInfoContext.Current.UserPrincipal.UserName = TextBoxUsername.Text;
                    ClientInfoContext.Current.UserPrincipal.FriendlyName = bizResult.FriendlyName;

                    Logger.Info(MessageManager.GetValue("UserLoginS0033", TextBoxUsername.Text));
                    ButtonLogin.Visible = false;
                    // Response.Redirect ends the response, so for an admin-group user the failure
                    // logging and message below are not reached.
                    if (ClientInfoContext.Current.UserPrincipal.UserGroup == PriteRex.CaSettings.AdminPageUserGroup)
                        Response.Redirect(TransitionDefinition_Postback);
                }
                Logger.Info(MessageManager.GetValue("UserLoginS0034", TextBoxUsername.Text));
                loginValidator.LoginFailed();
                ButtonLogin.Visible = true;
                WebMessageBox.Show(MessageManager.GetValue("AdminE0010"));
            }
            else
            {
                WebMessageBox.Show(MessageManager.GetValue("UserLoginS0032"));
            
            }
        }
        #endregion
    }
}
