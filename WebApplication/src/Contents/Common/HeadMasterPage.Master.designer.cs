namespace WebApplication.Contents.Common
{
    public partial class HeadMasterPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder CommonMasterPageMain;
    }
}
