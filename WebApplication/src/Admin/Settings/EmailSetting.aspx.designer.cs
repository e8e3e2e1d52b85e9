namespace WebApplication.Admin.Settings
{
    public partial class EmailSetting
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelServername;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxServerName;
        protected SYLAREL.Web.Controls.Label DisplayLabelPort;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxPort;
        protected SYLAREL.Web.Controls.Label DisplayLabelUsername;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxUserName;
        protected SYLAREL.Web.Controls.Label DisplayLabelPW;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxPassword;
        protected SYLAREL.Web.Controls.Label LabelPwDes;
        protected SYLAREL.Web.Controls.Label DisplayLabelTarget;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxTarget;
        protected SYLAREL.Web.Controls.Label DisplayLabelTargetNotfy;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonTestConntect;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonSubmit;
    }
}
