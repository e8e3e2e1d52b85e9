namespace WebApplication.Admin
{
    public partial class ProductManager
    {
        protected global::System.Web.UI.WebControls.Button ButtonAppend;
        protected global::SYLAREL.Web.Controls.Label LabelKindsList;
        protected global::SYLAREL.Web.Controls.SylarelGridView SylarelGridView1;
        protected global::SYLAREL.Web.Controls.PageDivider PageDivider1;
    }
}
