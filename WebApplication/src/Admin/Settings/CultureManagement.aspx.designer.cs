namespace WebApplication.Admin.Settings
{
    public partial class CultureManagement
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelTitle;
        protected SYLAREL.Web.Controls.Label DisplayLabelCurrentCulture;
        protected SYLAREL.Web.Controls.MenuTable MenuTableCurrentCultureList;
        protected SYLAREL.Web.Controls.Label DisplayLabelAppend;
        protected PriteRex.Controls.SelectCulture SelectCulture1;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonAppend;
    }
}
