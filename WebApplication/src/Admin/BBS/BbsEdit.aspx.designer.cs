namespace WebApplication.Admin.BBS
{
    public partial class BbsEdit
    {
        protected global::SYLAREL.Web.Controls.Label LabelName;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxBbsName;
        protected global::SYLAREL.Web.Controls.Button ButtonInsert;
    }
}
