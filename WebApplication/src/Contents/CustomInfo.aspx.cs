/*
 * Collects delivery details for a member's order and sends the browser on to the checkout page. On
 * submit, when the postal code, ward/city and street boxes are all empty, the member's registered
 * address, zip code and PC mail are fetched through the user-details business logic and stored in
 * the session. Otherwise the typed zip code and a concatenated address are stored. Remarks and the
 * chosen arrival time are then written to a cookie before the redirect.
 */
namespace WebApplication.Contents
{
    using System;
    using System.Web.UI.HtmlControls;
    using PriteRex;
    using PriteRex.Logic.UserShoppingInfo;
    using PriteRex.Pages;
    using SYLAREL.Core;
    using SYLAREL.Web;

    public partial class CustomInfo : NormalMemberPage
    {
        /// <summary>
        /// Name of the cookie that the submit handler writes "Remarks" and "ArrivalTime" into.
        /// </summary>
        private const string OrderInfoCookieName = "OrderInfo";

        private string TransitionDefinition_OperationResult = "Checkout.aspx";

        #region 页面初始化

        /// <summary>
        /// Adds the skin's Product.css to the page header, which needs a server-side head element
        /// to exist.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            HtmlLink cssHtmlLink = new HtmlLink();
            cssHtmlLink.Href = CaSettings.SkinDirectory + "Product.css";
            cssHtmlLink.Attributes.Add("rel", "stylesheet");
            cssHtmlLink.Attributes.Add("type", "text/css");
            this.Page.Header.Controls.Add(cssHtmlLink);
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region 界面控件初始化

        private void InitInterface()
        {

        }

        #endregion

        #region 事件

        protected void CustomButtonSubmit_Click(object sender, EventArgs e)
        {
            // The fallback runs only when all three boxes are empty; filling any one of them takes
            // the typed branch, so a form with only a zip code stores that zip and an address made
            // of the prefecture value alone.
            if (string.IsNullOrEmpty(TextBoxYubin.Text)
                 && string.IsNullOrEmpty(TextBoxKunsiku.Text)
                 && string.IsNullOrEmpty(TextBoxJyusyo.Text))
            {
                GetUserDetailsBizProcess bizProcess = new GetUserDetailsBizProcess();
                bizProcess.UserID = ClientInfoContext.Current.UserPrincipal.UserName;
                GetUserDetailsBizLogic bizLogic = new GetUserDetailsBizLogic();
                GetUserDetailsBizResult bizResult = (GetUserDetailsBizResult)bizLogic.Execute(bizProcess);

                CaSession.Jyusyo = bizResult.Address;
                CaSession.ZipCode = bizResult.ZipCode;
                // PC mail is refreshed only in this branch; the typed branch leaves the session's
                // UserPCEmail as it was.
                CaSession.UserPCEmail = bizResult.PCMail;
            }
            else //若是有输入则存储指定地址
            {
                CaSession.ZipCode = TextBoxYubin.Text;
                // The three parts are joined with no separator, e.g. prefecture value "P", ward
                // "W" and street "S" give "PWS".
                CaSession.Jyusyo = DropDownListTodofu.SelectedValue + TextBoxKunsiku.Text + TextBoxJyusyo.Text;
            }
            //当是備考有輸入時一併寫入cookie中
            CookieManager cookie = new CookieManager(OrderInfoCookieName);
            // Empty remarks leave the "Remarks" key unwritten, while the arrival time below is
            // written on every submit, even with an empty selection.
            if (!string.IsNullOrEmpty(CustomTextBoxComment.Text))
            {
                cookie.SetValue("Remarks", this.CustomTextBoxComment.Text);
            }
            cookie.SetValue("ArrivalTime", DropDownListArrivalTime.SelectedValue);
            // Response.Redirect with one argument ends the current response, so nothing after this
            // call runs.
            Response.Redirect(this.TransitionDefinition_OperationResult);
        }

        #endregion
    }
}
