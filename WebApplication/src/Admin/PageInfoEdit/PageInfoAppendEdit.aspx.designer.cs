namespace WebApplication.Admin.PageInfoEdit
{
    public partial class PageInfoAppendEdit
    {
        protected global::System.Web.UI.WebControls.Label LabelCulture;
        protected global::System.Web.UI.WebControls.Label LabelCurrentCulture;
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxTitle;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected global::SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelBelongto;
        protected global::SYLAREL.Web.Controls.DropDownList CustomDropDownListPageList;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelOrder;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxOrder;
        protected global::SYLAREL.Web.Validator.RangeFigureValidator FigureRangeValidator1;
        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelOrderScr;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelKeyword;
        protected global::SYLAREL.Web.Controls.TextBox CustomTextBoxKeyword;
        protected global::SYLAREL.Web.Controls.Label LabelSeoHelp;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelShowInMenu;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonShowInMenuYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonShowInMenuNo;
        protected global::SYLAREL.Web.Controls.Label LabelReadUserGroup;
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxListReadUserGroup;
        protected global::SYLAREL.Web.Controls.Label LabelAccess;
        protected global::System.Web.UI.WebControls.Label LabelContents;
        protected global::WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelLinkImage;
        protected global::SYLAREL.Web.Controls.Label DisplayLabelImageNotfiy;
        protected global::SYLAREL.Web.Controls.ImageView ImageViewLink;
        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonDeleteLinkImage;
        protected global::SYLAREL.Web.Controls.Button CustomButtonUpdate;
    }
}
