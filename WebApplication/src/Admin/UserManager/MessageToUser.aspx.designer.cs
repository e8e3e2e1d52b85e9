namespace WebApplication.Admin.UserManager
{
    public partial class MessageToUser
    {
        protected SYLAREL.Web.Controls.Label LabelPageTitle;
        protected SYLAREL.Web.Controls.Label LabelTitle;
        protected SYLAREL.Web.Controls.TextBox TextBoxTitle;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Controls.Label LabelMessage;
        protected SYLAREL.Web.Controls.TextBox TextBoxMessage;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Controls.Button ButtonSend;
    }
}
