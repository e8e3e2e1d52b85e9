/*
 * Shows one product's details for the ProductID query value, adding a product stylesheet to the
 * page head and, when the product has keywords, a keywords meta tag. The side menu is built from
 * the CaContext side area for the culture in the URL, falling back to the default page culture.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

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
using PriteRex.Plugin;


namespace WebApplication.Contents
{
    public partial class ProductDetail : NormalPage
    {
        private string QueryString_ProductID = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            //设置产品CSS文件
            HtmlLink css = new HtmlLink();
            // The stylesheet is taken from the current skin directory; adding it needs
            // Page.Header, which exists only when the markup has a server-side head element.
            css.Href = CaSettings.SkinDirectory + "Product.css";
            css.Attributes.Add("rel", "stylesheet");
            css.Attributes.Add("type", "text/css");
            this.Page.Header.Controls.Add(css);
            this.initQueryString();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            this.initQueryString();
            //获取编辑的产品信息
            PriteRex.Logic.Products.GetProductDetailsBizProcess bizProcess = new PriteRex.Logic.Products.GetProductDetailsBizProcess();
            bizProcess.ID = QueryString_ProductID;
            PriteRex.Logic.Products.GetProductDetailsBizLogic logicLayer = new PriteRex.Logic.Products.GetProductDetailsBizLogic();
            PriteRex.Logic.Products.GetProductDetailsBizResult result = logicLayer.Execute(bizProcess) as PriteRex.Logic.Products.GetProductDetailsBizResult;

            //设置页面的关键字信息
            if (string.IsNullOrEmpty(result.MetaKeyword) == false)
            {
                // Only non-empty keywords produce a meta tag.
                SylarelHttpMeta.AddMeta("keywords", result.MetaKeyword);
            }

            //显示产品内容
            this.DisplayLabelProductDetails.Text = StringUtility.StringDecode(result.Details);
            ContentConvertor contentConvert = new ContentConvertor();
            // An empty culture from the URL falls back to CaSettings.PageDefaultCulture, and the
            // result picks which side area content is used.
            string localCulture = string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl()) == true ? CaSettings.PageDefaultCulture : SupportCulture.GetCultureFromUrl();
            // Each control produced by DynamicSideMenu is appended to the placeholder in order.
            foreach (Control child in contentConvert.DynamicSideMenu(CaContext.Current.SideArea[localCulture]))
                this.PlaceHolderSideMenu.Controls.Add(child);
        }
        private void initQueryString()
        {
            // ProductID must pass the integer check, or the request is treated as tampering.
            if (SYLAREL.Core.Validate.ValidateInteger(this.Request.QueryString["ProductID"]) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            QueryString_ProductID = this.Request.QueryString["ProductID"];
        }
    }
}
