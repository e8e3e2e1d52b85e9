namespace WebApplication.Contents
{
    public partial class EditProfile
    {
        protected global::SYLAREL.Web.Controls.ImageView ImageView;
        protected global::SYLAREL.Web.Controls.Label Label14;
        protected global::SYLAREL.Web.Controls.Label LabelEmail;
        protected global::SYLAREL.Web.Controls.Label Label2;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxPcEmail;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator4;
        protected global::SYLAREL.Web.Validator.EmailValidator EmailValidator1;
        protected global::SYLAREL.Web.Controls.ImageView ImageView1;
        protected global::SYLAREL.Web.Controls.Label Label16;
        protected global::SYLAREL.Web.Controls.Label LabelRegisterName;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonRegisterNameJitaku;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonRegisterNameKinnmu;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonRegisterNameOther;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxRegisterNameOther;
        protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator5;
        protected global::SYLAREL.Web.Controls.Label LabelYubin;
        protected global::SYLAREL.Web.Controls.Label LabelUseridExp5;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxYubin;
        protected global::SYLAREL.Web.Validator.ZipcodeJapanValidator ZipcodeJapanValidator1;
        protected global::SYLAREL.Web.Controls.Label LabelJyusyo;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxJyusyo;
        protected global::SYLAREL.Web.Controls.Label LabelHomePhone;
        protected global::SYLAREL.Web.Controls.Label LabelUseridExp3;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxHomePhone;
        protected global::SYLAREL.Web.Validator.PhoneNumberJapan PhoneNumberJapan3;
        protected global::SYLAREL.Web.Controls.Label LabelFax;
        protected global::SYLAREL.Web.Controls.Label LabelUseridExp2;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxFax;
        protected global::SYLAREL.Web.Validator.PhoneNumberJapan PhoneNumberJapan1;
        protected global::SYLAREL.Web.Controls.Label LabelMobilePhone;
        protected global::SYLAREL.Web.Controls.Label LabelUseridExp1;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxMobilePhone;
        protected global::SYLAREL.Web.Validator.PhoneNumberJapan PhoneNumberJapan2;
        protected global::SYLAREL.Web.Controls.Label LabelMobileEmail;
        protected global::SYLAREL.Web.Controls.Label LabelUseridExp8;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxMobileEmail;
        protected global::SYLAREL.Web.Validator.EmailValidator EmailValidator2;
        protected global::SYLAREL.Web.Controls.ImageView ImageView2;
        protected global::SYLAREL.Web.Controls.Label Label17;
        protected global::SYLAREL.Web.Controls.Label LabelSecretQuestion;
        protected global::SYLAREL.Web.Controls.Label LabelUseridExp0;
        protected global::SYLAREL.Web.Controls.DropDownList DropDownListSecretQuestion;
        protected global::SYLAREL.Web.Controls.Label LabelSecretAnswer;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxSecretAnswer;
        protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator3;
        protected global::SYLAREL.Web.Controls.Label LabelCompany;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxCompany;
        protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator2;
        protected global::SYLAREL.Web.Controls.Label LabelOfficialPosition;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxOfficialPosition;
        protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected global::SYLAREL.Web.Controls.Button ButtonUpdate;
    }
}
