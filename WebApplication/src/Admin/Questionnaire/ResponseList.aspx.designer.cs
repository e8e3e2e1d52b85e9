namespace WebApplication.Admin.Questionnaire
{
    public partial class ResponseList
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelSessionList;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkAnaysis;

        protected global::SYLAREL.Web.Controls.SylarelGridView SylarelGridView1;
    }
}
