namespace WebApplication.Admin.UserManager
{
    public partial class GroupManagement
    {
        protected global::SYLAREL.Web.Controls.Button ButtonAppend;
        protected global::SYLAREL.Web.Controls.MenuTable MenuTable1;
    }
}
