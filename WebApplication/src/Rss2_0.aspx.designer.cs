namespace WebApplication
{
    public partial class Rss2_0
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
