namespace WebApplication.Admin.BBS
{
    public partial class Default
    {
        protected SYLAREL.Web.Controls.HyperLink HyperLinkItemManager;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkSettings;
    }
}
