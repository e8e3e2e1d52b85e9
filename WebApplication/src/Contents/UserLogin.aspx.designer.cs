namespace WebApplication.Contents
{
    public partial class UserLogin
    {
        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::SYLAREL.Web.Controls.Label LabelTitle;

        protected global::SYLAREL.Web.Controls.Label LabelUserName;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxUsername;

        protected global::SYLAREL.Web.Controls.Label LabelPassword;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxPassword;

        protected global::SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox1;

        protected global::SYLAREL.Web.Controls.ValidatorButton ButtonLogin;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkRegist;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkForgetPassword;

        protected global::System.Web.UI.WebControls.Panel PanelStatus;

        protected global::SYLAREL.Web.Controls.LinkButton CustomLinkButtonLogout;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkChangePassword;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkProfile;
    }
}
