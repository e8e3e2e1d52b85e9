namespace WebApplication.Contents
{
    public partial class ReturnPassword
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelDetails;
        protected SYLAREL.Web.Controls.Label LabelUserIDDes;
        protected SYLAREL.Web.Controls.TextBox TextBoxUserId;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator3;
        protected SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox1;
        protected SYLAREL.Web.Controls.Button ButtonByEmail;
        protected SYLAREL.Web.Controls.Label LabelTitle;
        protected SYLAREL.Web.Controls.Label LabelUserName;
        protected SYLAREL.Web.Controls.TextBox TextBoxUserName;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Controls.Label LabelQuestion;
        protected SYLAREL.Web.Controls.DropDownList DropDownListSecretQuestion;
        protected SYLAREL.Web.Controls.Label LabelAnswer;
        protected SYLAREL.Web.Controls.TextBox TextBoxAnswer;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox2;
        protected SYLAREL.Web.Controls.Button ButtonSubmit;
    }
}
