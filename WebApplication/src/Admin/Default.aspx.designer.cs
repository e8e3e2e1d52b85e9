namespace WebApplication.Admin
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::SYLAREL.Web.Controls.Label LabelUserName;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxUsername;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected global::SYLAREL.Web.Controls.Label LabelPassword;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxPassword;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected global::SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox1;
        protected global::SYLAREL.Web.Controls.Button ButtonLogin;
    }
}
