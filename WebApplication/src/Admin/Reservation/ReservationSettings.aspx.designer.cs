namespace WebApplication.Admin.Reservation
{
    public partial class ReservationSettings
    {
        protected SYLAREL.Web.Controls.Label LabelVerifyImage;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonYes;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonNo;
        protected SYLAREL.Web.Controls.Button ButtonUpdate;
    }
}
