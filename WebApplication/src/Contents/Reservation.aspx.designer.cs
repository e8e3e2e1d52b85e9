namespace WebApplication.Contents
{
    public partial class Reservation
    {
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolderSideMenu;

        protected global::SYLAREL.Web.Controls.Label LabelReservationItemName;

        protected global::SYLAREL.Web.Controls.Label LabelItemDetail;

        protected global::SYLAREL.Web.Controls.Label LabelDate;

        protected global::SYLAREL.Web.Controls.DropDownList DropDownListDate;

        protected global::System.Web.UI.WebControls.Label LabelBeginDatatime;

        protected global::SYLAREL.Web.Controls.DropDownList DropDownListBeginTime;

        protected global::SYLAREL.Web.Controls.Label LabelEndDatatime;

        protected global::SYLAREL.Web.Controls.DropDownList DropDownListEndTime;

        protected global::SYLAREL.Web.Controls.Label LabelUserName;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxUserName;

        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator4;

        protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;

        protected global::SYLAREL.Web.Controls.Label LabelUserPhoneDis;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxPhone;

        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;

        protected global::SYLAREL.Web.Validator.PhoneNumberJapan PhoneNumberJapan1;

        protected global::SYLAREL.Web.Controls.Label LabelUserMailDis;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxMailAddress;

        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;

        protected global::SYLAREL.Web.Validator.EmailValidator EmailValidator1;

        protected global::SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox1;

        protected global::SYLAREL.Web.Controls.ValidatorButton ButtonReservation;
    }
}
