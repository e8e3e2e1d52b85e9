/*
 * Error page that shows the "message" query value, HTML-encoded, under a localised title. The
 * culture comes from the "culture" query value, which must be a supported one. Without it the
 * admin default culture is used.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Globalization;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Core;

namespace WebApplication.Common.ErrorPage
{
    public partial class OperationError : NormalPage
    {
        /// <summary>
        /// Holds the culture name, either from the query string or from the admin setting.
        /// </summary>
        String QueryString_Culture = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();
            // The culture is set before the title is looked up, so the title comes out in that
            // culture.
            MessageManager.CultureTarget = new CultureInfo(QueryString_Culture);

            DisplayLabelTitle.Text = MessageManager.GetValue("PageE0002");

            if (!String.IsNullOrEmpty(Request.QueryString["message"]))
            {
                // Encoding makes any markup in the message show as literal text.
                DisplayLabel1.Text = HttpUtility.HtmlEncode(Request.QueryString["message"]);
            }
            else
            {
                // This fallback is fixed Japanese text and does not follow the selected culture.
                DisplayLabel1.Text = @"不明なエラーが発生しました、もう一度やり直してください。";
            }
        }

        private void initQueryString()
        {
            QueryString_Culture = Request.QueryString["culture"];

            if (!string.IsNullOrEmpty(QueryString_Culture))
            {
                // An unsupported culture throws a SylarelException marked InvalidParameter, so the
                // error page itself fails.
                if (!SupportCulture.IsSupport(QueryString_Culture))
                {
                    throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                    {
                        ErrorType = ErrorType.InvalidParameter
                    };
                }
            }
            else
            {
                QueryString_Culture = CaSettings.AdminCulture;
            }

        }

    }
}
