namespace WebApplication.Admin.Questionnaire
{
    public partial class QuestionManager
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelQuestionTitle;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxContents;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Controls.Label DisplayLabelQuestionType;
        protected SYLAREL.Web.Controls.DropDownList CustomDropDownListType;
        protected SYLAREL.Web.Controls.Label LabelInputRows;
        protected SYLAREL.Web.Controls.TextBox TextBoxInputRows;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator2;
        protected SYLAREL.Web.Controls.Label DisplayLabelOrder;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxOrder;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator1;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonEdit;
        protected SYLAREL.Web.Controls.MenuTable MenuTableQuestionList;
    }
}
