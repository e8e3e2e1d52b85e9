/*
 * A login box that shows either the login form or, for a logged-in user, a status panel with
 * logout, profile and change-password links. On submit, the login validator first decides whether
 * a login attempt is allowed. The password is then MD5-hashed and checked by the validation logic.
 * On success the page stores the user details in a cookie and in the current principal, and logs
 * the event. It then either warns that the password has expired or redirects the user onward.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Globalization;
using SYLAREL.Security;
using SYLAREL.Web;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Log;
using SYLAREL.Web.Controls;
using PriteRex;
using PriteRex.Pages;

using PriteRex.Logic.UserInfo;

namespace WebApplication.Contents
{
    public partial class UserLogin : NormalPage
    {
        /// <summary>
        /// Cookie that receives UserName, UserToken and FriendlyName after a successful login.
        /// </summary>
        private const string UserInfoCookieName = "UserInfo";

        String changePasswordUrl;

        /// <summary>
        /// Defaults to true, so the register link is visible unless a caller turns it off.
        /// </summary>
        private bool enableRegistButton_ = true;

        public bool EnableRegistButton
        {
            get
            {
                return enableRegistButton_;
            }
            set
            {
                enableRegistButton_ = value;
            }
        }

        public String ChangePasswordUrl
        {
            get { return changePasswordUrl; }
            set { changePasswordUrl = value; }
        }

        public string UserName
        {
            get
            {
                // Returns whatever is currently typed in the user name box, whether or not the
                // login has been validated.
                return TextBoxUsername.Text;
            }
        }


        protected void Page_Init(object sender, EventArgs e)
        {
            // Skipped in the designer, because culture lookup and message loading need a running
            // request.
            if (!this.DesignMode)
            {
                InitInterface();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Falls back to ChangePasswordUrl.aspx when no URL has been set, so the
            // password-expiry message always has a target.
            if (String.IsNullOrEmpty(ChangePasswordUrl))
                ChangePasswordUrl = "ChangePassword.aspx";

            HyperLinkRegist.NavigateUrl = "UserRegist.aspx";

            HyperLinkRegist.Visible = EnableRegistButton;

            // Exactly one of the two panels is visible, and the forgot-password link appears only
            // while the user is logged out.
            if (ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                Panel1.Visible = false;
                PanelStatus.Visible = true;

                HyperLinkForgetPassword.Visible = false;
            }
            else
            {
                Panel1.Visible = true;
                PanelStatus.Visible = false;

                HyperLinkForgetPassword.Visible = true;
            }
        }


        private void InitInterface()
        {
            #region 初始化语言文化

            // The culture comes from the URL when present, otherwise from the page default, and is
            // set before any message text is read.
            string cultureTarget = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(cultureTarget))
                cultureTarget = CaSettings.PageDefaultCulture;

            MessageManager.CultureTarget = new CultureInfo(cultureTarget);

            #endregion

            ButtonLogin.Text = MessageManager.GetValue("UserLoginS0003");

            LabelUserName.Text = MessageManager.GetValue("UserLoginS0001");
            LabelPassword.Text = MessageManager.GetValue("UserLoginS0002");

            LabelTitle.Text = MessageManager.GetValue("UserLoginS0005");

            CustomLinkButtonLogout.Text = MessageManager.GetValue("UserLoginS0006");

            HyperLinkForgetPassword.Text = MessageManager.GetValue("UserLoginS0035");
            HyperLinkForgetPassword.NavigateUrl = "ReturnPassword.aspx";

            HyperLinkProfile.NavigateUrl = "EditProfile.aspx";
            HyperLinkChangePassword.NavigateUrl = "ChangePassword.aspx";
        }

        protected void ButtonLogin_Click(object sender, EventArgs e)
        {
            LoginValidator loginValidator = new LoginValidator();

            // When CanLogin is false, no credentials are checked at all, and only the
            // UserLoginS0032 message is shown.
            if (loginValidator.CanLogin)
            {
                ValidationUserBizProcess bizProc = new ValidationUserBizProcess();

                bizProc.UserName = TextBoxUsername.Text;
                // Only the MD5 hash of the entered password is passed to the validation logic,
                // never the plain text.
                bizProc.Password = Md5Cryptogram.Md5Hash(TextBoxPassword.Text);

                ValidationUserBizLogic bizLogic = new ValidationUserBizLogic();

                ValidationUserBizResult result = (ValidationUserBizResult)bizLogic.Execute(bizProc);

                if (result.Result)
                {
                    // The validator is told the outcome of each attempt, success here and failure
                    // in the else branch.
                    loginValidator.LoginSuccess();

                    CookieManager userInfo = new CookieManager(UserInfoCookieName);

                    userInfo.SetValue("UserName", TextBoxUsername.Text);
                    userInfo.SetValue("UserToken", result.UserToken);
                    userInfo.SetValue("FriendlyName", result.FriendlyName);

                    // The principal is filled from the validation result, so later pages see the
                    // login, group and token without reading the cookie.
                    ClientInfoContext.Current.UserPrincipal.IsLogined = true;
                    ClientInfoContext.Current.UserPrincipal.UserGroup = result.UserGroup;
                    ClientInfoContext.Current.UserPrincipal.UserToken = result.UserToken;
                    ClientInfoContext.Current.UserPrincipal.UserName = TextBoxUsername.Text;
                    ClientInfoContext.Current.UserPrincipal.FriendlyName = result.FriendlyName;

                    Logger.Info(MessageManager.GetValue("UserLoginS0033", TextBoxUsername.Text));

                    // Hides the button so that a second login cannot be started on this response.
                    ButtonLogin.Visible = false;

                    #region 密码过期的提示
                    // A setting of 0 or less turns the expiry check off. For example, with 90 days
                    // and a last change 100 days ago, the date plus 90 days is already past, so
                    // the message is shown with a redirect to ChangePasswordUrl.
                    if (CaSettings.UserPasswordExpires > 0
                        && result.LastChangePasswordDate + TimeSpan.FromDays(CaSettings.UserPasswordExpires) < DateTime.Now)
                    {
                        //提示密码过期
                        WebMessageBox.Show(MessageManager.GetValue("UserLoginS0031"),ChangePasswordUrl);
                    }
                    else
                    {
                        //密码没有过期
                        if (!string.IsNullOrEmpty(CaSession.CannotAccessUrlForNeedLogin))
                            Response.Redirect(CaSession.CannotAccessUrlForNeedLogin);
                        else
                            //login successfully, jump to the member page
                            Response.Redirect("~/MemberPage.aspx");
                    }
                    #endregion
                }
                else
                {
                    //设置日志
                    Logger.Info(MessageManager.GetValue("UserLoginS0034",TextBoxUsername.Text));

                    // The failed attempt is logged and reported to the validator before the error
                    // message is shown.
                    loginValidator.LoginFailed();
                    ButtonLogin.Visible = true;
                    WebMessageBox.Show(MessageManager.GetValue("AdminE0010"));
                }
            }
            else
            {
                WebMessageBox.Show(MessageManager.GetValue("UserLoginS0032"));
            }

        }

        protected void CustomLinkButtonLogout_Click(object sender, EventArgs e)
        {
            // The whole session is abandoned before the redirect to the site root.
            Session.Abandon();

            Response.Redirect("~/");
        }

    }
}
