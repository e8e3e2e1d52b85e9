/*
 * Admin user-management menu page that sets the texts of four hyperlinks from message keys during
 * Page_Init. Page_Load does nothing, and the link targets are not set here.
 */
using System;
using PriteRex.Pages;

namespace WebApplication.Admin.UserManager
{
    public class Default : SecurityPage
    {
        protected SYLAREL.Web.Controls.HyperLink HyperLinkGroupManagement;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkUserManager;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkSendMail;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkSetting;

        /// <summary>
        /// Page初期化
        /// </summary>
        /// <param name="sender"> イベント引発者</param>
        /// <param name="e">イベント引数</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // This runs on every request, postbacks included, so the link texts are set each time.
            InitInterface();
        }
        /// <summary>
        ///  Pageロード(Page_Load)
        /// </summary>
        /// <param name="sender"> イベント引発者</param>
        /// <param name="e">イベント引数</param>
        protected void Page_Load(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// インターフェースを初期化
        /// </summary>
        private void InitInterface()
        {
            HyperLinkGroupManagement.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0153");
            HyperLinkUserManager.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0077");
            HyperLinkSetting.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0103");
            HyperLinkSendMail.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0174");
        }
    }
}
