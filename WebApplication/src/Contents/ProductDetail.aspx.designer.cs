namespace WebApplication.Contents
{
    public partial class ProductDetail
    {
        protected System.Web.UI.WebControls.PlaceHolder PlaceHolderSideMenu;
        protected SYLAREL.Web.Controls.Label DisplayLabelProductDetails;
        protected SYLAREL.Web.Controls.PageDivider PageDivider1;
    }
}
