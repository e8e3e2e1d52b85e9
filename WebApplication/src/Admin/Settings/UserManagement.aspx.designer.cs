namespace WebApplication.Admin.Settings
{
    public partial class UserManagement
    {
        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkUserAppend;
        protected global::SYLAREL.Web.Controls.SylarelGridView SylarelGridView1;
        protected global::SYLAREL.Web.Controls.PageDivider PageDivider1;
    }
}
