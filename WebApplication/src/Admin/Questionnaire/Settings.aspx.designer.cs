namespace WebApplication.Admin.Questionnaire
{
    public partial class Settings
    {
        protected global::SYLAREL.Web.Controls.Label LabelVerifyImage;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonNo;
        protected global::SYLAREL.Web.Controls.ValidatorButton ButtonUpdate;
    }
}
