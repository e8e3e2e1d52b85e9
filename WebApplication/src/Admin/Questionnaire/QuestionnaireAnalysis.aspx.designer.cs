namespace WebApplication.Admin.Questionnaire
{
    public partial class QuestionnaireAnalysis
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelSessionList;

        protected global::SYLAREL.Web.Controls.MenuTable MenuTableAnaysis;
    }
}
