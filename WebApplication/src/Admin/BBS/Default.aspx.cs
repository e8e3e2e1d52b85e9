/*
 * Sets the text of two admin links from message resources while the page initialises; Load does no
 * work.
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


namespace WebApplication.Admin.BBS
{
    public partial class Default : SecurityPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // Values set in Init come before view state tracking starts, so the link texts are set
            // again from resources on every request, postbacks included.
            this.initInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        private void initInterface()
        {
            //初始化界面
            this.HyperLinkSettings.Text = MessageManager.GetValue("AdminD0103");
            this.HyperLinkItemManager.Text = MessageManager.GetValue("AdminD0013");
        }
    }
}
