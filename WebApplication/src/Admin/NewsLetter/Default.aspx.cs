/*
 * Sets the display text of three admin hyperlinks from message resources during Page_Init, and
 * Page_Load does nothing.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Core;

namespace WebApplication.Admin.NewsLetter
{
    /// <summary>
    /// 9.1 电子邮件编辑画面
    /// </summary>
    public class Default : SecurityPage
    {
        protected SYLAREL.Web.Controls.HyperLink HyperLinkNewsLetter;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkNewsTags;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkSettings;

        /// <summary>
        /// InitInterface runs at init, so the link texts are in place before Load and before the
        /// page renders. No NavigateUrl is assigned in this code.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private void InitInterface()
        {
            this.HyperLinkNewsLetter.Text = MessageManager.GetValue("AdminD0198");
            this.HyperLinkNewsTags.Text = MessageManager.GetValue("AdminD0139");
            this.HyperLinkSettings.Text = MessageManager.GetValue("AdminD0103");
        }
    }
}
