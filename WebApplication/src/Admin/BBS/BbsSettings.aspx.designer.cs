namespace WebApplication.Admin.BBS
{
    public partial class BbsSettings
    {
        protected global::SYLAREL.Web.Controls.Label LabelPageSize;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxPageSize;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected global::SYLAREL.Web.Validator.FigureValidator FigureValidator1;
        protected global::SYLAREL.Web.Controls.Label LabelVerifyImage;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonNo;
        protected global::SYLAREL.Web.Controls.Button ButtonSetup;
    }
}
