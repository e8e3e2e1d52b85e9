/*
 * Shows product admin links that carry the requested culture on to the classification, product and
 * settings pages. Page_Init fills the four link texts from message resources. Page_Load first
 * checks the TargetCulture query value, and only then builds the three NavigateUrl values from it.
 * A missing or unsupported culture therefore throws before any link is built. The shopping link
 * gets its text here but no URL.
 */
using System;
using SYLAREL.BusinessLogic;
using System.Data;
using System.Data.SqlClient;
using SYLAREL.Core;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.ProductInfo
{
    /// <summary>
    /// 15.1 商品示面设置页面显示
    /// </summary>
    public class FunctionPage : SecurityPage
    {
        protected System.Web.UI.WebControls.HyperLink HyperLinkProductEdit;
        protected System.Web.UI.WebControls.HyperLink HyperLinkClassifciationEditor;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkShopping;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkSetting;

        private String QueryString_TargetCulture = String.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This must run before the URLs below are built, because it fills
            // QueryString_TargetCulture, which starts as String.Empty.
            initQueryString();

            this.HyperLinkClassifciationEditor.NavigateUrl = "ClassificationManager.aspx?TargetCulture=" + QueryString_TargetCulture;
            this.HyperLinkProductEdit.NavigateUrl = "ProductManager.aspx?TargetCulture=" + QueryString_TargetCulture;
            this.HyperLinkSetting.NavigateUrl = "ProductSettings.aspx?TargetCulture=" + QueryString_TargetCulture;
        }

        private void InitInterface()
        {
            this.HyperLinkClassifciationEditor.Text = MessageManager.GetValue("AdminD0014");
            this.HyperLinkProductEdit.Text = MessageManager.GetValue("AdminD0013");
            this.HyperLinkSetting.Text = MessageManager.GetValue("AdminD0103");
            this.HyperLinkShopping.Text = MessageManager.GetValue("AdminD0141");
        }

        private void initQueryString()
        {
            // If ValidataRequired rejects the raw query value, a SylarelException of
            // ErrorType.Logic is thrown with the AdminE0002 message, and no field is set.
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Logic };
            this.QueryString_TargetCulture = Request.QueryString["TargetCulture"];
            // A value that passed the first check must still be one that SupportCulture accepts;
            // otherwise the same exception is thrown.
            if (!(SupportCulture.IsSupport(this.QueryString_TargetCulture)))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Logic };
        }
    }
}
