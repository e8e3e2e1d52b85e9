namespace WebApplication.Admin.Settings
{
    public partial class SettingsManager
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelCompanyName;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxCompanyName;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelEmail;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxEmail;
        protected global::SYLAREL.Web.Controls.Label LabelMailDes;
        protected global::SYLAREL.Web.Controls.Label LabelIsSiteOpen;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonIsSiteOpenYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonIsSiteOpenNo;
        protected global::SYLAREL.Web.Controls.Label LabelAllowRegist;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonAllowRegistYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonAllowRegistNo;
    }
}
