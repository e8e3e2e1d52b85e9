namespace WebApplication.Admin.Questionnaire
{
    public partial class Default
    {
        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkNewsLetter;
        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkSettings;
    }
}
