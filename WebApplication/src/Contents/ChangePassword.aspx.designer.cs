namespace WebApplication.Contents
{
    public partial class ChangePassword
    {
        protected SYLAREL.Web.Controls.Label LabelTitle;
        protected SYLAREL.Web.Controls.Label LabelOldPassword;
        protected SYLAREL.Web.Controls.TextBox TextBoxOldPassword;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Controls.Label LabelNewPassword;
        protected SYLAREL.Web.Controls.Label LabelPasswordExp;
        protected SYLAREL.Web.Controls.TextBox TextBoxNewPassword;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Validator.ComplexStringValidator ComplexStringValidator1;
        protected SYLAREL.Web.Controls.Label LabelConfirmPassword;
        protected SYLAREL.Web.Controls.TextBox TextBoxConfirmPassword;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator3;
        protected SYLAREL.Web.Validator.CompareStringValidator CompareStringValidator1;
        protected SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox1;
        protected SYLAREL.Web.Controls.Button ButtonChangePassword;
    }
}
