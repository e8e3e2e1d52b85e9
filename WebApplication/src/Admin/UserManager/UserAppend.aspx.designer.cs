namespace WebApplication.Admin.UserManager
{
    public partial class UserAppend
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelUserNameTitle;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxUsername;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelPassword;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxPassword;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxPasswordConfirm;
        protected global::SYLAREL.Web.Controls.Label LabelFriendlyName;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxFriendlyName;
        protected global::SYLAREL.Web.Controls.Label LabelUserGroup;
        protected global::SYLAREL.Web.Controls.DropDownList DropDownListUserGroup;
        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonRegist;
    }
}
