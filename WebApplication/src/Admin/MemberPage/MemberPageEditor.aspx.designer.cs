namespace WebApplication.Admin.MemberPage
{
    public partial class MemberPageEditor
    {
        protected SYLAREL.Web.Controls.Label LabelDesc;
        protected WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;
        protected SYLAREL.Web.Controls.ValidatorButton SylarelButtonUpdate;
    }
}
