namespace WebApplication.Admin.Questionnaire
{
    public partial class QuestionItemEdit
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelTitle;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxQuestionItem;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonEdit;
        protected global::SYLAREL.Web.Controls.MenuTable MenuTableList;
    }
}
