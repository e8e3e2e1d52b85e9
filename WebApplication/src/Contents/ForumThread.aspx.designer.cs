namespace WebApplication.Contents
{
    public partial class ForumThread
    {
        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkPostThread;

        protected global::SYLAREL.Web.Controls.MenuTable MenuTable;
    }
}
