namespace WebApplication.Admin.Reservation
{
    public partial class ReservationManager
    {
        protected SYLAREL.Web.Controls.Label LabelUserName;
        protected SYLAREL.Web.Controls.TextBox TextBoxUserId;
        protected SYLAREL.Web.Controls.Label LabelReservationNumber;
        protected SYLAREL.Web.Controls.TextBox TextBoxOrderNumber;
        protected SYLAREL.Web.Controls.Label LabelStatus;
        protected SYLAREL.Web.Controls.DropDownList DropDownListStatus;
        protected SYLAREL.Web.Controls.Button ButtonSearch;
        protected SYLAREL.Web.Controls.SylarelGridView SylarelGridView1;
    }
}
