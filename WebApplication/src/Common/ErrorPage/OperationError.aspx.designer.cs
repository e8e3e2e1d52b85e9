namespace WebApplication.Common.ErrorPage
{
    public partial class OperationError
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::SYLAREL.Web.Controls.Label DisplayLabelTitle;

        protected global::SYLAREL.Web.Controls.Label DisplayLabel1;
    }
}
