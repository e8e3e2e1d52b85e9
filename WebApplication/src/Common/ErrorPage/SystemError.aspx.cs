/*
 * Displays the page that Global.ErrorOperation redirects to for critical and unclassified errors:
 * on each load it shows only the Japanese panel and points all three administrator mail links at
 * CaSettings.AdminEmail.
 */
using System;
using PriteRex;
using SYLAREL.Log;
using PriteRex.Pages;
using System.Web.UI.WebControls;

namespace WebApplication.Common.ErrorPage
{
    public class SystemError : NormalPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel Panelzh;
        protected SYLAREL.Web.Controls.HyperLink CustomHyperLinkAdminEmailzh;
        protected System.Web.UI.WebControls.Panel Panelja;
        protected SYLAREL.Web.Controls.HyperLink CustomHyperLinkAdminEmailjp;
        protected System.Web.UI.WebControls.Panel Panelen;
        protected SYLAREL.Web.Controls.HyperLink CustomHyperLinkAdminEmailen;
        protected System.Web.UI.WebControls.Label Label2;

        protected void Page_Load(object sender, EventArgs e)
        {

            // The language is fixed here, so the Chinese and English panels stay hidden whatever
            // culture the request carries.
            Panelja.Visible = true;
            Panelzh.Visible = false;
            Panelen.Visible = false;

            // All three links are filled, including those in the hidden panels.
            CustomHyperLinkAdminEmailen.NavigateUrl = "mailto:" + CaSettings.AdminEmail;
            CustomHyperLinkAdminEmailjp.NavigateUrl = "mailto:" + CaSettings.AdminEmail;
            CustomHyperLinkAdminEmailzh.NavigateUrl = "mailto:" + CaSettings.AdminEmail;
        }
    }
}
