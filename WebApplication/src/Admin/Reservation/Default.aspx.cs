/*
 * Admin entry page for reservations. Its only work is to set the product edit link caption from
 * the message resources during Page_Init, before load; Page_Load does nothing.
 */
namespace WebApplication.Admin.Reservation
{
    using System;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using SYLAREL.Web.Controls;
    public class Default : PriteRex.Pages.SecurityPage
    {
        protected System.Web.UI.WebControls.HyperLink HyperLinkProductEdit;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkReservated;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkSettings;


        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private void InitInterface()
        {
            this.HyperLinkProductEdit.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0134");
        }
    }
}
