namespace WebApplication.Contents
{
    public partial class CustomInfo
    {
        protected global::SYLAREL.Web.Controls.Label LabelAddress;

        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonRegistYes;

        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonRegistNo;

        protected global::SYLAREL.Web.Controls.Label LabelYubin;

        protected global::SYLAREL.Web.Controls.Label LabelUseridExp5;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxYubin;

        protected global::SYLAREL.Web.Validator.ZipcodeJapanValidator ZipcodeJapanValidator1;

        protected global::SYLAREL.Web.Controls.Label LabelTodofu;

        protected global::SYLAREL.Web.Controls.DropDownList DropDownListTodofu;

        protected global::SYLAREL.Web.Controls.Label LabelKunsiku;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxKunsiku;

        protected global::SYLAREL.Web.Controls.Label LabelJyusyo;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxJyusyo;

        protected global::SYLAREL.Web.Controls.Label LabelArrivalDate;

        protected global::SYLAREL.Web.Controls.DropDownList DropDownListArrivalTime;

        protected global::System.Web.UI.WebControls.Label LabelCommon;

        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxComment;

        protected global::SYLAREL.Web.Controls.Button ButtonSubmit;
    }
}
