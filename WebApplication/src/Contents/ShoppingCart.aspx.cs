/*
 * Shows the shopping cart kept in the ShoppingCart cookie, where each key is a product ID and its
 * value the quantity text. On every request from a browser with cookie support, the page looks up
 * each product and builds a five-column table: name, price, editable quantity, line sum and delete
 * button. It stores the total in CaSession. Quantity changes and deletions rewrite the cookie and
 * redirect back here so the table is rebuilt, and checkout redirects to CustomInfo.aspx.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Web;
using SYLAREL.Web.Controls;
using PriteRex.Logic.Products;
using PriteRex;

namespace WebApplication.Contents
{
    public partial class ShoppingCart : PriteRex.Pages.NormalMemberPage
    {
        #region ¼ÇÀý

        /// <summary>
        /// Hides the base Master with a typed ContentsMasterPage view; the cast throws if the page
        /// uses another master type.
        /// </summary>
        public ContentsMasterPage Master
        {
            get
            {
                return (ContentsMasterPage)(base.Master);
            }
        }

        # endregion


        private const string ShoppingCartCookieName = "ShoppingCart";

        private const String TransitionDefinition_Postback = "ShoppingCart.aspx";
        private const String TransitionDefinition_OperationResult = "CustomInfo.aspx";



        protected void Page_Init(object sender, EventArgs e)
        {
            System.Web.UI.HtmlControls.HtmlLink productCss = new System.Web.UI.HtmlControls.HtmlLink();
            productCss.Href = CaSettings.SkinDirectory + "Product.css";
            productCss.Attributes.Add("rel", "stylesheet");
            productCss.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(productCss);

            this.InitInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // ¼ì²éCookieÊÇ·ñºÏ·¨
            if (!this.Request.Browser.Cookies)
            {
                // Request.Browser.Cookies reports whether the browser type supports cookies;
                // without that support the cart cannot be read, so only the notice is shown.
                this.LabelNotify.Text = SYLAREL.Core.MessageManager.GetValue("PageE0001");
                return;
            }
            else
            {
                this.LabelNotify.Visible = false;
                this.InitPage();
            }
        }

        private void InitInterface()
        {
            this.SylarelButtonCheckOut.Text = SYLAREL.Core.MessageManager.GetValue("ShoppingD0001");
        }

        private void InitPage()
        {
            // The handlers below use the same cookie name, so they all read and write one cart.
            CookieManager cookie = new CookieManager(ShoppingCartCookieName);

            Dictionary<string, string> goodsList = cookie.GetAllValue();

            // ±í¸ñÉèÖÃ
            this.MenuTableShoppingTable.RowCount = goodsList.Count + 1;
            // RowCount above gives one row per cart entry plus the header row, and five columns
            // match the five header texts and the five controls per product.
            this.MenuTableShoppingTable.TurnBackNumber = 5;
            this.MenuTableShoppingTable.CssClass = "DataTable";
            this.MenuTableShoppingTable.TextHorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;

            this.MenuTableShoppingTable.AddContex(SYLAREL.Core.MessageManager.GetValue("ShoppingD0003"));
            this.MenuTableShoppingTable.AddContex(SYLAREL.Core.MessageManager.GetValue("ShoppingD0004"));
            this.MenuTableShoppingTable.AddContex(SYLAREL.Core.MessageManager.GetValue("ShoppingD0005"));
            this.MenuTableShoppingTable.AddContex(SYLAREL.Core.MessageManager.GetValue("ShoppingD0009"));
            this.MenuTableShoppingTable.AddContex(SYLAREL.Core.MessageManager.GetValue("PageD0040"));


            decimal Total = 0.0m;
            // ¼ÓÔØ×îÐÂÐÅÏ¢
            foreach (string goodsId in goodsList.Keys)
            {
                GetProductDetailsBizProcess bizProcess = new GetProductDetailsBizProcess();
                bizProcess.ID = goodsId;
                GetProductDetailsBizLogic bizLogic = new GetProductDetailsBizLogic();
                // One product lookup per cart entry, so name and price come from the product data
                // rather than the cookie.
                GetProductDetailsBizResult result = (GetProductDetailsBizResult)bizLogic.Execute(bizProcess);

                // ÔÚÄ¿Â¼ÖÐÏÔÊ¾
                Label labelTitle = new Label();
                labelTitle.Text = result.Name;
                this.MenuTableShoppingTable.AddControl(labelTitle);

                Label labelPrice = new Label();
                labelPrice.Text = result.Price.ToString();
                this.MenuTableShoppingTable.AddControl(labelPrice);

                ValidatorTextBox countTextBox = new ValidatorTextBox();
                countTextBox.UserDatas["ProductID"] = goodsId;
                countTextBox.ValidateMode = SYLAREL.UI.ControlValidateMode.Integer;
                // AutoPostBack posts as soon as the quantity changes, and because the box and its
                // handler are recreated on each request, the change event fires after Load.
                countTextBox.AutoPostBack = true;
                countTextBox.Text = goodsList[goodsId];
                countTextBox.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                countTextBox.TextChanged += new EventHandler(countTextBox_TextChanged);
                this.MenuTableShoppingTable.AddControl(countTextBox);

                Label labelSum = new Label();

                decimal sum = 0;
                Int32 count = 0;
                // Line sum is price times quantity; for price 12.50 and text 3 it is 37.50, and
                // text that does not parse counts as 1, giving 12.50.
                if (Int32.TryParse(countTextBox.Text, out count))
                    sum = result.Price * count;
                else
                    sum = result.Price * 1;

                labelSum.Text = sum.ToString();
                this.MenuTableShoppingTable.AddControl(labelSum);

                Button deleteButton = new Button();
                deleteButton.UserDatas["ProductID"] = goodsId;
                deleteButton.Text = SYLAREL.Core.MessageManager.GetValue("ShoppingD0013");
                deleteButton.Click += new EventHandler(deleteButton_Click);
                this.MenuTableShoppingTable.AddControl(deleteButton);


                Total += sum;
            }

            this.MenuTableShoppingTable.Flush();
            this.LabelTotal.Text = SYLAREL.Core.MessageManager.GetValue("ShoppingD0006") + " : " + Total.ToString();



            // The total is kept in the session, so it is still available after
            // ButtonCheckout_Click redirects to CustomInfo.aspx.
            CaSession.ShoppingMonetaryAmount = Total;


        }

        private void countTextBox_TextChanged(object sender, EventArgs e)
        {
            // The handler updates the cookie and then redirects to this page, so InitPage rebuilds
            // the table and total from the new value.
            CookieManager cookie = new CookieManager(ShoppingCartCookieName);
            string text = ((ValidatorTextBox)sender).Text;
            // Only a positive integer is stored as typed; 0, a negative number or non-integer text
            // is stored as 1, so 4 stays 4 while 0 and abc become 1.
            if (SYLAREL.Core.Validate.ValidateInteger(text))
            {
                if (Convert.ToInt32(text) > 0)
                    cookie.SetValue(((ValidatorTextBox)sender).UserDatas["ProductID"], text);
                else
                    cookie.SetValue(((ValidatorTextBox)sender).UserDatas["ProductID"], "1");
            }
            else
            {
                cookie.SetValue(((ValidatorTextBox)sender).UserDatas["ProductID"], "1");
            }

            // ÉêÇëË¢ÐÂÒ³Ãæ
            this.Response.Redirect(TransitionDefinition_Postback);
        }
        private void deleteButton_Click(object sender, EventArgs e)
        {
            CookieManager cookie = new CookieManager(ShoppingCartCookieName);
            // Removes the product's key from the cookie; the redirect that follows rebuilds the
            // cart without it.
            cookie.RemoveValue(((Button)sender).UserDatas["ProductID"]);
            // ÉêÇëË¢ÐÂÒ³Ãæ
            this.Response.Redirect(TransitionDefinition_Postback);
        }



        protected void ButtonCheckout_Click(object sender, EventArgs e)
        {
            this.Response.Redirect(TransitionDefinition_OperationResult);
        }
    }
}
