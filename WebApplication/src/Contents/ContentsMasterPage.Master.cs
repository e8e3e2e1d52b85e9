/*
 * Builds the shared page chrome for content pages and localizes it to the culture taken from the
 * URL, falling back to the configured default culture. Page_Init runs first: it sets the title,
 * adds the skin stylesheets and sets MessageManager.CultureTarget before InitInterface reads any
 * localized text. Page_Load then fills in the culture switch menu, the breadcrumb navigation, the
 * admin links, the login or welcome panel and the footer for each request. The culture menu is
 * built only when the request is not a postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Pages;
using PriteRex.Menu;
using PriteRex.Utility;

namespace WebApplication.Contents
{
    public partial class ContentsMasterPage : PriteRex.Pages.MasterPage 
    {
        private string _topPageId;
        public string TopPageID { set { _topPageId = value; } get { return _topPageId; } }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The browser title is the company name from the current context, not a per-page
            // value.
            Page.Title = CaContext.Current.CompanyName;

            // The four skin stylesheets are added in this order, so a rule in a later file
            // overrides an equally specific rule in an earlier one.
            HtmlLink hl1 = new HtmlLink();
            hl1.Href = CaSettings.SkinDirectory + "default.css";
            hl1.Attributes.Add("rel", "stylesheet");
            hl1.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(hl1);

            HtmlLink hl2 = new HtmlLink();
            hl2.Href = CaSettings.SkinDirectory + "PageMenu.css";
            hl2.Attributes.Add("rel", "stylesheet");
            hl2.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(hl2);

            HtmlLink hl3 = new HtmlLink();
            hl3.Href = CaSettings.SkinDirectory + "UserLogin.css";
            hl3.Attributes.Add("rel", "stylesheet");
            hl3.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(hl3);

            HtmlLink hl4 = new HtmlLink();
            hl4.Href = CaSettings.SkinDirectory + "ContentPage.css";
            hl4.Attributes.Add("rel", "stylesheet");
            hl4.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(hl4);

            PageInfoMenu.Init();

            // An empty culture segment in the URL means the default culture. The culture must be
            // set before InitInterface so the link texts use it.
            String currentCulture = SupportCulture.GetCultureFromUrl();
            if (String.IsNullOrEmpty(currentCulture))
                MessageManager.CultureTarget = new System.Globalization.CultureInfo(CaSettings.PageDefaultCulture);
            else
                MessageManager.CultureTarget = new System.Globalization.CultureInfo(currentCulture);

            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // set culture menu
                DisplayLabelCultureMenu.Text = CultureMenuInit();
            }

            // Admin links appear only for logged-in users whose UserLevel is 8 or higher. Each
            // part of the context is null-checked before it is used.
            if (ClientInfoContext.Current != null &&
                ClientInfoContext.Current.UserPrincipal != null &&
                ClientInfoContext.Current.UserPrincipal.IsLogined &&
                ClientInfoContext.Current.UserPrincipal.UserLevel > 7)
            {
                PanelAdmin.Visible = true;
                // append edit
                CustomHyperLinkEdit.Text = "[Edit]";
                // Both links forward the current PageID query value. The edit link sends it as
                // EditTarget and the add link sends it as TopPageId, and both also send the
                // culture from the URL.
                CustomHyperLinkEdit.NavigateUrl = "~/Admin/PageInfoEdit/PageInfoAppendEdit.aspx?Action=edit&EditTarget=" + Request.QueryString["PageID"] + "&TargetCulture=" + SupportCulture.GetCultureFromUrl();
                CustomHyperLinkAddChild.Text = "[Add Child Page]";
                CustomHyperLinkAddChild.NavigateUrl = "~/Admin/PageInfoEdit/PageInfoAppendEdit.aspx?TargetCulture=" + SupportCulture.GetCultureFromUrl() + "&TopPageId=" + Request.QueryString["PageID"];
            }
            else
            {
                PanelAdmin.Visible = false;
            }

            // Convert.ToInt32 turns a missing PageID into 0 and throws FormatException for a value
            // that is not numeric.
            LabelNavi.Text = PriteRex.Menu.PageInfoMenu.Navigation(Convert.ToInt32(HttpContext.Current.Request.QueryString["PageID"]));

            // Logged-in users see the welcome message with their friendly name. Anonymous users
            // see the login and register panel only when AllowRegist is true, otherwise neither
            // panel is shown.
            if (ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                PanelUnlogin.Visible = false;
                PanelLogined.Visible = true;
                LabelWelcomeMsg.Text = MessageManager.GetValue("UserLoginS0042", ClientInfoContext.Current.UserPrincipal.FriendlyName);
                HyperLinkProfile.NavigateUrl = "MemberPage.aspx";
            }
            else
            {
                HyperLinkRegist.NavigateUrl = "UserRegist.aspx";
                HyperLinkLogin.NavigateUrl = "UserLogin.aspx";
                PanelLogined.Visible = false;

                PanelUnlogin.Visible = CaSettings.AllowRegist;
            }

            InitPageFooter();
        }

        private void InitInterface()
        {
            HyperLinkLogin.Text = MessageManager.GetValue("UserLoginS0003");
            HyperLinkRegist.Text = MessageManager.GetValue("UserLoginS0004");
            LinkButtonLogout.Text = MessageManager.GetValue("UserLoginS0006");
            HyperLinkProfile.Text = MessageManager.GetValue("UserLoginS0051");
        }

        private void InitPageFooter()
        {
            String cultureUrl = SupportCulture.GetCultureFromUrl();
            // The footer is looked up by culture code, using the default culture when the URL has
            // none. If there is no entry for that code, the label keeps its markup text.
            cultureUrl = string.IsNullOrEmpty(cultureUrl)? CaSettings.PageDefaultCulture : cultureUrl;
            if (CaContext.Current.PageFooter.ContainsKey(cultureUrl))
                LabelFooter.Text = CaContext.Current.PageFooter[cultureUrl];
        }

        /// <summary>
        /// 登出
        /// </summary>
        protected void LinkButtonLogout_Click(object sender, EventArgs e)
        {
            // The session is dropped before the redirect, so the next request to the site root
            // starts a new, logged-out session.
            Session.Abandon();
            Response.Redirect("~/");
        }

        private String CultureMenuInit()
        {
            String menu = String.Empty;

            PriteRex.Logic.Common.ListSupportCultureBizLogic logic = new PriteRex.Logic.Common.ListSupportCultureBizLogic();
            PriteRex.Logic.Common.ListSupportCultureBizResult bizResult = (PriteRex.Logic.Common.ListSupportCultureBizResult)logic.Execute((BizProcessParm)null);
            // With exactly one supported culture there is nothing to switch to, so an empty string
            // hides the menu. An empty list would still render an empty <ul>.
            if (bizResult.DataList.Count == 1)
            {
                // only one lang
                return menu;
            }
            else
            {
                // multi lang
                menu = "<ul>\r\n";

                foreach (PriteRex.Logic.Common.ListSupportCultureBizResultElement culture in bizResult.DataList)
                {
                    menu += "<li>\r\n";
                    // The default culture links to the site root, while any other culture gets its
                    // own path segment, for example RootPath + "fr-FR/".
                    if (String.Equals(culture.Culture, CaSettings.PageDefaultCulture))
                        menu += "<a href=\"" + UrlPathUtil.RootPath + "\">";
                    else
                        menu += "<a href=\"" + UrlPathUtil.RootPath + culture.Culture + "/" + "\">";

                    // A flag image is added only if <culture>.png exists on disk, otherwise the
                    // entry shows only the culture name from ConvertCodeToText.
                    String imagePath = UrlPathUtil.RootPath + "App_Themes/Default/Images/" + culture.Culture + ".png";
                    if (System.IO.File.Exists(Server.MapPath(imagePath)))
                        menu += "<img width=\"17\" src=\"" + imagePath + "\"/>";
                    menu += SupportCulture.ConvertCodeToText(culture.Culture) + "</a>";
                }

                menu += "</ul>\r\n";
                return menu;
            }
        }
    }
}
