namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsLetterEdit
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelTitle;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxTitle;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected SYLAREL.Web.Controls.Label DisplayLabelTags;
        protected SYLAREL.Web.Controls.DropDownList CustomDropDownListTagList;
        protected SYLAREL.Web.Controls.Label DisplayLabelAddTag;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxAddTag;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator2;
        protected SYLAREL.Web.Controls.Label LabelNewTags;
        protected SYLAREL.Web.Controls.Label DisplayLabelContent;
        protected WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonUpdate;
    }
}
