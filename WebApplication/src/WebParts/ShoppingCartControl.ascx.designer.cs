namespace WebApplication.WebParts
{
    public partial class ShoppingCartControl
    {
        protected System.Web.UI.WebControls.Panel PanelLink;
        protected System.Web.UI.WebControls.HyperLink HyperLinkShoppingBag;
        protected System.Web.UI.WebControls.HyperLink HyperLinkToList;
        protected System.Web.UI.WebControls.Panel PanelShoppingCart;
        protected System.Web.UI.WebControls.Button ButtonBuy;
        protected System.Web.UI.WebControls.Label LabelCountDisplay;
        protected System.Web.UI.WebControls.TextBox CustomTextBoxCount;
    }
}
