namespace WebApplication.Admin
{
    public partial class AdminPage
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelSysInfo;
    }
}
