namespace WebApplication.Admin.PageFooter
{
    public partial class PageFooterEditor
    {
        protected global::SYLAREL.Web.Controls.Label LabelDesc;

        protected global::WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;

        protected global::SYLAREL.Web.Controls.ValidatorButton SylarelButtonUpdate;
    }
}
