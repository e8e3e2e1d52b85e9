namespace WebApplication.Admin.Reservation
{
    public partial class UpdateStatus
    {
        protected global::SYLAREL.Web.Controls.Label LabelTargetDes;
        protected global::SYLAREL.Web.Controls.Label LabelTarget;
        protected global::SYLAREL.Web.Controls.Label LabelNumberDes;
        protected global::SYLAREL.Web.Controls.Label LabelNumber;
        protected global::SYLAREL.Web.Controls.Label LabelUserNameDes;
        protected global::SYLAREL.Web.Controls.Label LabelUserName;
        protected global::SYLAREL.Web.Controls.Label LabelReservationDateDes;
        protected global::SYLAREL.Web.Controls.Label LabelReservationDate;
        protected global::SYLAREL.Web.Controls.Label LabelMailDes;
        protected global::SYLAREL.Web.Controls.Label LabelMail;
        protected global::SYLAREL.Web.Controls.Label LabelPhoneDes;
        protected global::SYLAREL.Web.Controls.Label LabelPhone;
        protected global::SYLAREL.Web.Controls.Label LabelRegDateDes;
        protected global::SYLAREL.Web.Controls.Label LabelRegDate;
        protected global::SYLAREL.Web.Controls.Label LabelStatusDes;
        protected global::SYLAREL.Web.Controls.DropDownList DropDownListStatus;
        protected global::SYLAREL.Web.Controls.Button ButtonUpdate;
    }
}
