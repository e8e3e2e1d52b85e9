/*
 * Shows and saves product display settings: column count, products per page, whether product info
 * is shown and whether shopping mode is on. Page_Load requires a supported TargetCulture and
 * builds the return address from it. It fills the form from CaSettings only on the first load, so
 * posted values survive a postback. On update the form values go to ProductSettingBizLogic, and a
 * true result shows a success message and returns to the same culture's function page.
 */
using System;
using SYLAREL.Core;
using SYLAREL.Log;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Logic.Products;
using System.Web.UI;
using PriteRex.Pages;

namespace WebApplication.Admin.ProductInfo
{
    /// <summary>
    /// 产品信息设置页面
    /// </summary>
    public partial class ProductSettings : SecurityPage
    {
        /// <summary>
        /// Not a constant because Page_Load rebuilds it with the culture on every request.
        /// </summary>
        private string TransitionDefinition_OperationResult = "FunctionPage.aspx";
        private string QueryString_TargetCulture = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();

            // For TargetCulture "ja-JP" this gives "FunctionPage.aspx?TargetCulture=ja-JP".
            // Page_Load runs before the button's click event, so the handler always sees the full
            // address.
            TransitionDefinition_OperationResult = "FunctionPage.aspx?TargetCulture=" + QueryString_TargetCulture;

            if (!IsPostBack)
            {
                InitPage();
            }
        }

        /// <summary>
        /// 初始化界面内容
        /// </summary>
        private void InitInterface()
        {
            // Labels are set in Page_Init on every request, so their text does not depend on view
            // state.
            ButtonUpdate.Text = MessageManager.GetValue("AdminD0072");

            LabelColumnCount.Text = MessageManager.GetValue("AdminD0147");
            LabelIsShowProduct.Text = MessageManager.GetValue("AdminD0146");
            LabelIsSupportShopping.Text = MessageManager.GetValue("AdminD0145");

            LabelProductCountInPage.Text = MessageManager.GetValue("AdminD0148");

        }

        /// <summary>
        /// 初始化页面内容
        /// </summary>
        private void InitPage()
        {
            TextBoxColumnCount.Text = CaSettings.ProductColumnCount.ToString();
            TextBoxProductCountInPage.Text = CaSettings.ProductCountInPage.ToString();

            // Each setting is a yes/no radio pair, and exactly one of the pair is checked from the
            // stored value.
            if (CaSettings.EnableProductInfo)
                RadioButtonIsShowProductYes.Checked = true;
            else
                RadioButtonIsShowProductNo.Checked = true;

            if (CaSettings.IsShoppingMode)
                RadioButtonShoppingYes.Checked = true;
            else
                RadioButtonShoppingNo.Checked = true;


        }

        /// <summary>
        /// 更新按钮的处理
        /// </summary>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            ProductSettingBizProcess p = new ProductSettingBizProcess();

            // The column and page counts are passed as raw text; the page's validators check them.
            p.ProductColumnCount = this.TextBoxColumnCount.Text;
            // Only the "Yes" buttons are read, so an unchecked "Yes" is saved as false.
            p.IsShoppingMode = this.RadioButtonShoppingYes.Checked;

            p.EnableProductInfo = this.RadioButtonIsShowProductYes.Checked;
            p.ProductCountInPage = this.TextBoxProductCountInPage.Text;

            ProductSettingBizLogic l = new ProductSettingBizLogic();
            BizResult r = l.Execute(p);

            // When the result is false, no message appears and the page renders again with the
            // entered values.
            if (r.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }

        /// <summary>
        /// 查询字符串的初始化
        /// </summary>
        private void initQueryString()
        {

            // A missing TargetCulture ends the request with a format error before any settings are
            // shown or saved.
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Format };

            QueryString_TargetCulture = Request.QueryString["TargetCulture"];

            if( ! SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Format };
        }
    }
}
