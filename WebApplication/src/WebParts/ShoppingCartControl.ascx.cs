/*
 * User control that offers a product purchase box and links to the cart and the product list, all
 * under the culture segment of the current URL. Labels are set on every init. The links are built
 * on the first load, and the purchase panel is hidden then when no Pid query value is present. The
 * buy button and a change in the count box both redirect to ShoppingCart.aspx with Action=add plus
 * the product id and count.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.Web.UI.WebControls;

using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;
using PriteRex.Pages;

using WebApplication.WebParts;
namespace WebApplication.WebParts
{
    public partial class ShoppingCartControl : SYLAREL.Web.Controls.UserControl
    {
        #region
        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            //界面初始化,该方法只会在第一次时运行
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack == false)
            {
                this.InitPage();
            }
        }

        #endregion

        #region
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInterface()
        {
            this.HyperLinkShoppingBag.Text = MessageManager.GetValue("D0001");
            this.ButtonBuy.Text = MessageManager.GetValue("D0007");
            this.LabelCountDisplay.Text = MessageManager.GetValue("D0005");
            this.HyperLinkToList.Text = MessageManager.GetValue("D0008");
        }
        #endregion

        private void InitPage()
        {
            // With culture ja-JP in the URL, the link becomes
            // ~/Contents/ja-JP/ShoppingCart.aspx?Action=confirm.
            HyperLinkShoppingBag.NavigateUrl = "~/Contents/" + SupportCulture.GetCultureFromUrl() + "/ShoppingCart.aspx?Action=confirm";

            if (ViewState["Count"] != null)  Response.Write("&Count=" + ViewState["Count"].ToString() + ">");

            // Without a Pid there is no product to buy, so the purchase panel is hidden.
            if (Request.QueryString["Pid"] == null)
            {
                PanelShoppingCart.Visible = false;
            }

            HyperLinkToList.NavigateUrl = "~/Contents/" + SupportCulture.GetCultureFromUrl() + "/ProductPage.aspx";
        }

        protected void TextBoxCount_TextChanged(object sender, EventArgs e)
        {
            // Pid 12 and a count of 3 give ShoppingCart.aspx?Action=add&Pid=12&Count=3 under the
            // culture folder; the count text is passed as typed.
            Response.Redirect("~/Contents/" + SupportCulture.GetCultureFromUrl() + "/ShoppingCart.aspx?Action=add&Pid=" +
                Request.QueryString["Pid"].ToString() + "&Count=" + CustomTextBoxCount.Text);
        }

        protected void ButtonBuy_Click(object sender, EventArgs e)
        {
            // Builds the same redirect as a count change, so either way the cart page receives the
            // add request.
            Response.Redirect("~/Contents/" + SupportCulture.GetCultureFromUrl() + "/ShoppingCart.aspx?Action=add&Pid=" +
                Request.QueryString["Pid"].ToString() + "&Count=" + CustomTextBoxCount.Text);
        }
    }
}
