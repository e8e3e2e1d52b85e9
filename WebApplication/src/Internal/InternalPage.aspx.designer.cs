namespace WebApplication.Internal
{
    public partial class InternalPage
    {
        protected SYLAREL.Web.Controls.Label LabelHelp;
    }
}
