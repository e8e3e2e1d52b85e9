/*
 * Not-found page that shows a localized message and a link back to the site top for the requested
 * culture. initQueryString takes the culture query value, falling back to the admin culture when
 * it is empty and rejecting unsupported ones. InitInterface sets the message captions before
 * Page_Load picks the link target.
 */
namespace WebApplication.Common.ErrorPage
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using SYLAREL.Core;
    using SYLAREL.Web.Controls;

    public class _404 : PriteRex.Pages.NormalPage
    {
        private string QueryString_Culture = string.Empty;        

        protected SYLAREL.Web.Controls.Label LabelMessage;
        protected SYLAREL.Web.Controls.Label DisplayLabelReturn;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkTop;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.initQueryString();
            this.InitInterface();
            // The default page culture links to the site root; any other culture links to its own
            // path, so a culture value fr gives ~/fr.
            if (string.Equals(this.QueryString_Culture, PriteRex.CaSettings.PageDefaultCulture))
            {
                this.HyperLinkTop.NavigateUrl = "~/";
            }
            else
            {
                this.HyperLinkTop.NavigateUrl = "~/" + this.QueryString_Culture;
            }
        }

        private void InitInterface()
        {
            // The query culture is applied only when MessageManager has no culture, or one with an
            // empty name.
            if (MessageManager.CultureTarget == null || string.IsNullOrEmpty(MessageManager.CultureTarget.Name)) MessageManager.CultureTarget = new System.Globalization.CultureInfo(this.QueryString_Culture);
            this.LabelMessage.Text = SYLAREL.Core.MessageManager.GetValue("PageD0035");
            // Captions are wrapped in square brackets, as [text].
            this.DisplayLabelReturn.Text = "[" + SYLAREL.Core.MessageManager.GetValue("PageD0014") + "]";
            this.HyperLinkTop.Text = "[" + SYLAREL.Core.MessageManager.GetValue("PageD0038") + "]";
        }

        #region QueryString validate 
        private void initQueryString()
        {
            this.QueryString_Culture = Request.QueryString["culture"];
            if (!string.IsNullOrEmpty(this.QueryString_Culture))
            {
                if (!PriteRex.SupportCulture.IsSupport(this.QueryString_Culture))
                {
                    throw new SylarelException(SYLAREL.Core.MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.URLCrack };
                }
            }
            else
            {
                // An empty or missing culture value falls back to the admin culture rather than
                // failing.
                QueryString_Culture = PriteRex.CaSettings.AdminCulture;
            }
        }
        #endregion
    }
}
