/*
 * Builds the shared admin frame around every admin page. During page init it sets the message
 * culture from the core settings and points the breadcrumb at that culture's site map provider. It
 * then fills the title, menu links and labels with localized text and inserts the plugin menu
 * markup. The logout button ends the session, discards the user info cookie and sends the browser
 * to the default page.
 */
using System;
using SYLAREL.Core;
using SYLAREL.Web;
using PriteRex.Plugin;
using PriteRex;
using PriteRex.Pages;

namespace WebApplication.Admin
{
    public partial class AdminHead : MasterPage
    {
        /// <summary>
        /// Relative to the Admin folder, so logging out leaves the admin area for the site's
        /// default page.
        /// </summary>
        private const string TransitionDefinition_Postback = "../Default.aspx";
        //用户登录信息的Cookie的Name
        private const string UserInfoCookieName = "UserInfo";

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }
     

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInterface()
        {            
            string culture = CoreSettings.CoreCulture;
            // Assigned before every MessageManager lookup in this method, so all of them run after
            // the culture is chosen.
            MessageManager.CultureTarget = new System.Globalization.CultureInfo(culture);

            // The provider name is the culture code plus a fixed suffix, so "zh-CN" gives
            // "zh-CN_SiteMapProvider". A provider with that name must be registered for each
            // culture in use.
            SiteMapPathAdminPage.SiteMapProvider = culture + "_SiteMapProvider";

            this.Page.Title = MessageManager.GetValue("AdminD0137");
            CustomLinkButtonLogout.Text = MessageManager.GetValue("UserLoginS0006");
            HyperLinkCompanyInfoEditor.Text = MessageManager.GetValue("AdminD0004");
            HyperLinkProductEditor.Text = MessageManager.GetValue("AdminD0005");
            CustomHyperLinkHighLevelSetting.Text = MessageManager.GetValue("AdminD0062");
            CustomHyperLinkSettings.Text = MessageManager.GetValue("AdminD0060");
            CustomHyperLinkBackup.Text = MessageManager.GetValue("AdminD0063");
            DisplayLabel2.Text = MessageManager.GetValue("AdminD0064");
            DisplayLabel1.Text = MessageManager.GetValue("AdminD0065");
            CustomHyperLinkUserManager.Text = MessageManager.GetValue("AdminD0162");
            DisplayLabelSystem.Text = MessageManager.GetValue("AdminD0082");
            CustomHyperLinkMail.Text = MessageManager.GetValue("AdminD0089");
            CustomHyperLinkCultureManagement.Text = MessageManager.GetValue("AdminD0084");
            HyperLinkReservation.Text = MessageManager.GetValue("AdminD0136");
            HyperLinkBBS.Text = MessageManager.GetValue("AdminD0164");
            HyperLinkNews.Text = MessageManager.GetValue("AdminD0138");
            HyperLinkPageFooter.Text = MessageManager.GetValue("AdminD0140");
            HyperLinkQuann.Text = MessageManager.GetValue("AdminD0142");

            // The plugin menu comes back as text and is placed straight into the label.
            PluginMenu p = new PluginMenu();
            LabelPlugMenu.Text = p.GetPluginMenu();
        }
        protected void CustomLinkButtonLogout_Click(object sender, EventArgs e)
        {
            // Session and cookie are cleared before the redirect, because Response.Redirect ends
            // the response and no line after it runs.
            Session.Abandon();
            CookieManager.CookieDiscard(UserInfoCookieName);
            Response.Redirect(TransitionDefinition_Postback);
          
        }
    }
}
