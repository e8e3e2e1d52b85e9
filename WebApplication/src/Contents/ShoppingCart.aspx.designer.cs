namespace WebApplication.Contents
{
    public partial class ShoppingCart
    {
        protected global::SYLAREL.Web.Controls.Label LabelNotify;

        protected global::SYLAREL.Web.Controls.MenuTable MenuTableShoppingTable;

        protected global::SYLAREL.Web.Controls.Label LabelTotal;

        protected global::SYLAREL.Web.Controls.Button SylarelButtonCheckOut;
    }
}
