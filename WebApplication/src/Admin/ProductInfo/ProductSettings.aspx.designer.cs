namespace WebApplication.Admin.ProductInfo
{
    public partial class ProductSettings
    {
        protected global::SYLAREL.Web.Controls.Label LabelColumnCount;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxColumnCount;
        protected global::SYLAREL.Web.Controls.Label LabelProductCountInPage;
        protected global::SYLAREL.Web.Controls.TextBox TextBoxProductCountInPage;
        protected global::SYLAREL.Web.Controls.Label LabelIsShowProduct;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonIsShowProductYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonIsShowProductNo;
        protected global::SYLAREL.Web.Controls.Label LabelIsSupportShopping;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonShoppingYes;
        protected global::SYLAREL.Web.Controls.RadioButton RadioButtonShoppingNo;
        protected global::SYLAREL.Web.Controls.Button ButtonUpdate;
    }
}
