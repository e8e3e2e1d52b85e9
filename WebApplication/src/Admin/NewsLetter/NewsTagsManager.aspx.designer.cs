namespace WebApplication.Admin.NewsLetter
{
	public partial class NewsTagsManager
	{
		protected global::SYLAREL.Web.Controls.Label LabelTitle;

		protected global::SYLAREL.Web.Controls.Label DisplayLabelTagName;

		protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxTagName;

		protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonAddTag;

		protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;

		protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;

		protected global::SYLAREL.Web.Controls.MenuTable MenuTableNewsTagList;
	}
}
