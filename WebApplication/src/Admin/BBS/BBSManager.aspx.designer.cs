namespace WebApplication.Admin.BBS
{
    public partial class BBSManager
    {
        protected global::SYLAREL.Web.Controls.MenuTable MenuTable;
        protected global::SYLAREL.Web.Controls.Button ButtonAdd;
    }
}
